/*
 * Forwards custom-scheme checking requests to an ICustomCheckAccountService, which returns a check
 * result for a filter and reports progress. Each method gets the service, makes one call, and
 * closes it in a finally block whether the call returns or throws.
 */
using System;
using Kingdee.BOS;
using Kingdee.BOS.Core.SqlBuilder;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Util;
using Kingdee.K3.FIN.Core.CheckAccount;
using Kingdee.K3.FIN.GL.Common.Core.CustomCheckAccount;
using Kingdee.K3.FIN.GL.Contracts;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    public class CustomCheckAccountServiceHelper
    {
        /// <summary>
        /// 获取自定义方案查核结果
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="checkSchemeFilterInfo"></param>
        public static CustomCheckAccountResult GetCheckAccountResult(Context ctx, CustomCheckAccountFilter checkSchemeFilterInfo)
        {
            var service = ServiceFactory.GetService<ICustomCheckAccountService>(ctx);
            try
            {
                return service.GetCheckAccountResult(ctx, checkSchemeFilterInfo);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Takes only the context, like the progress method on the standard checking service, but
        /// queries the custom checking service instead.
        /// </summary>
        public static Tuple<int, string> GetCheckingProgress(Context ctx)
        {
            var service = ServiceFactory.GetService<ICustomCheckAccountService>(ctx);
            try
            {
                // The return value is computed before the finally block closes the service, so the
                // tuple reaches the caller unchanged.
                return service.GetCheckingProgress(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
