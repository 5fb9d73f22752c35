/*
 * Wraps IMulBookFlexItemsBalanceService behind static methods. Each method gets the service for
 * the Context, forwards one call, returns its result and closes the service in finally, so the
 * service is released on success and on exception. Two methods return System.Data.DataTable,
 * written fully qualified, while report data comes back as a DynamicObjectCollection.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata.FormElement;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Util;
using Kingdee.BOS.Core.SqlBuilder;
using Kingdee.BOS.Core.Report;
using Kingdee.BOS.Log;
using Kingdee.K3.FIN.GL.Contracts;
using Kingdee.K3.FIN.GL.Common.Core;
using Kingdee.K3.FIN.Core;
using System.Data;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Resource;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    /// <summary>
    /// Declared static, so the class cannot be instantiated and is used only through its class
    /// name.
    /// </summary>
    public static class MulBookFlexItemsBalanceServiceHelper
    {
        public static DynamicObjectCollection GetReportData(Context ctx, MulBookFlexItemsBalanceFilterInfo filterInfo)
        {
            var service = ServiceFactory.GetService<IMulBookFlexItemsBalanceService>(ctx);
            try
            {
                return service.GetReportData(ctx, filterInfo);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        public static System.Data.DataTable GetAccountIsQtyUnit(Context ctx, string balances)
        {
            var service = ServiceFactory.GetService<IMulBookFlexItemsBalanceService>(ctx);
            try
            {
                // balances is one string forwarded unchanged; nothing here splits or checks it.
                return service.GetAccountIsQtyUnit(ctx, balances);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static int GetAccountUnitPrecious(Context ctx, long acctid)
        {
            var service = ServiceFactory.GetService<IMulBookFlexItemsBalanceService>(ctx);
            try
            {
                // The int from the service is neither checked nor adjusted here.
                return service.GetAccountUnitPrecious(ctx, acctid);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        public static System.Data.DataTable GetDetailVauleSourceName(Context ctx, string DetailGroup)
        {
            var service = ServiceFactory.GetService<IMulBookFlexItemsBalanceService>(ctx);
            try
            {
                // DetailGroup goes to the service as given, and the DataTable built there is
                // returned to the caller.
                return service.GetDetailVauleSourceName(ctx, DetailGroup);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
