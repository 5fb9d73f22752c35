/*
 * Forwards profit-and-loss transfer requests to an ITransferPLService from ServiceFactory, using a
 * new instance for each call and closing it in a finally block whether the call returns or throws.
 * The three methods share no state and pass their arguments through unchanged.
 */
namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    using Kingdee.BOS;
    using Kingdee.BOS.Core.DynamicForm;
    using Kingdee.BOS.Orm.DataEntity;
    using Kingdee.K3.FIN.GL.Contracts;
    using System.Collections.Generic;

    public static class TransferPLServiceHelper
    {
        /// <summary>
        /// vchIds is passed as the caller's List instance; an empty list is not screened here.
        /// </summary>
        public static IOperationResult DeletePLVoucher(Context ctx, List<long> vchIds)
        {
            ITransferPLService service = ServiceFactory.GetService<ITransferPLService>(ctx);
            try
            {
                return service.DeletePLVoucher(ctx, vchIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DynamicObjectCollection GetAccountType(Context ctx, long iBookId, string strType)
        {
            ITransferPLService service = ServiceFactory.GetService<ITransferPLService>(ctx);
            try
            {
                return service.GetAccountType(ctx, iBookId, strType);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Takes an IDictionary rather than a concrete Dictionary, so any implementation the caller
        /// holds is forwarded as is.
        /// </summary>
        public static IOperationResult TransferProfitAndLoss(Context ctx, IDictionary<string, object> dctPara)
        {
            ITransferPLService service = ServiceFactory.GetService<ITransferPLService>(ctx);
            try
            {
                return service.TransferProfitAndLoss(ctx, dctPara);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
