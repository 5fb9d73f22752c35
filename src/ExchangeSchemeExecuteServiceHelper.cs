/*
 * Forwards exchange gain and loss scheme execution to an IExchangeSchemeExecuteService, either for
 * one scheme id or for a list of ids with a source type. Each overload closes the service in a
 * finally block whether the call returns or throws.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.FIN.GL.Contracts;
using System.Collections.Generic;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    /// <summary>
    /// 汇兑损益执行服务工具类
    /// </summary>
    public class ExchangeSchemeExecuteServiceHelper
    {

        /// <summary>
        /// 执行
        /// </summary>
        /// <param name="ctx">上下文环境</param>
        /// <param name="id">汇兑损益方案ID</param>
        /// <returns></returns>
        public static OperateResultCollection Execute(Context ctx, long id)
        {
            IExchangeSchemeExecuteService svr = ServiceFactory.GetService<IExchangeSchemeExecuteService>(ctx);
            try
            {
                // The id is a long here, while the list overload uses string ids.
                return svr.Execute(ctx, id);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// 执行
        /// </summary>
        /// <param name="ctx">上下文环境</param>
        /// <param name="lstId">汇兑损益方案ID列表</param>
        /// <param name="strSourceType">执行命令来源</param>
        /// <returns>汇兑损益执行结果集合</returns>
        public static OperateResultCollection Execute(Context ctx, List<string> lstId, string strSourceType)
        {
            IExchangeSchemeExecuteService svr = ServiceFactory.GetService<IExchangeSchemeExecuteService>(ctx);
            try
            {
                // The list and source-type string are forwarded unchanged, and the result
                // collection is returned as the service produced it.
                return svr.Execute(ctx, lstId, strSourceType);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }
    }
}
