/*
 * Forwards cashier recheck calls to an ICashierRecheckService that is opened from ServiceFactory
 * for each call and closed in a finally block, even when the call throws. Results come back as the
 * service's IOperationResult, and the static class keeps no state between calls.
 */
using System.Collections.Generic;

using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.FIN.GL.Contracts;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    public static class CashierRecheckServiceHelper
    {
        public static IOperationResult RecheckCheck(Context ctx, long voucherId, int intOperateType)
        {
            ICashierRecheckService service = ServiceFactory.GetService<ICashierRecheckService>(ctx);
            try
            {
                return service.RecheckCheck(ctx, voucherId, intOperateType);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Recheck has two overloads. This one takes one voucher plus a per-id dictionary of string
        /// pairs, while the next takes a list of voucher ids. Each forwards to the service overload
        /// with the same shape.
        /// </summary>
        public static IOperationResult Recheck(Context ctx,long voucherId, IDictionary<long, IDictionary<string,string>> data, int intOperateType)
        {
            ICashierRecheckService service = ServiceFactory.GetService<ICashierRecheckService>(ctx);
            try
            {
                return service.Recheck(ctx, voucherId, data, intOperateType);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static IOperationResult Recheck(Context ctx, IList<long> voucherIds, int operateType)
        {
            ICashierRecheckService service = ServiceFactory.GetService<ICashierRecheckService>(ctx);
            try
            {
                return service.Recheck(ctx, voucherIds, operateType);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
