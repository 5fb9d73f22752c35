/*
 * Forwards initial cash-flow requests to an IIinitCashflowService taken from ServiceFactory. A new
 * instance is used for each call and closed in a finally block even when the call throws. Nothing
 * is shared between the three methods, so they can be called in any order.
 */
namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    using Kingdee.BOS;
    using Kingdee.BOS.Core.DynamicForm;
    using Kingdee.BOS.Orm.DataEntity;
    using Kingdee.K3.FIN.GL.Contracts;
    using System.Collections.Generic;

    public static class InitCashflowServiceHelper
    {
        public static IOperationResult CheckBalanceEqual(Context ctx, long iBookId)
        {
            IIinitCashflowService service = ServiceFactory.GetService<IIinitCashflowService>(ctx);
            try
            {
                return service.CheckBalanceEqual(ctx, iBookId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DynamicObjectCollection GetInitCashflowData(Context ctx, long AcctbookID, long CurrencyID)
        {
            IIinitCashflowService service = ServiceFactory.GetService<IIinitCashflowService>(ctx);
            try
            {
                return service.GetInitCashflowData(ctx, AcctbookID, CurrencyID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// dyData is an IEnumerable and this helper does not enumerate it; it is passed on as the
        /// same object.
        /// </summary>
        public static IOperationResult SaveInitCashflowData(Context ctx, Dictionary<string, object> dctPara, IEnumerable<DynamicObject> dyData)
        {
            IIinitCashflowService service = ServiceFactory.GetService<IIinitCashflowService>(ctx);
            try
            {
                return service.SaveInitCashflowData(ctx, dctPara, dyData);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
