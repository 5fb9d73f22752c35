/*
 * Invalidates vouchers, and reverses invalidation, one at a time or in batches through
 * IVoucherInvalidService. Each of the four methods gets the service from ServiceFactory and
 * forwards the Context, the invalider id and the voucher id or id list. It then closes the service
 * in a finally block. The single and batch forms are overloads, chosen at compile time by whether
 * the last argument is a long or an IList<long>.
 */
using System.Collections.Generic;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS;
using Kingdee.K3.FIN.GL.Contracts;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    /// <summary>
    /// 凭证出纳作废服务
    /// </summary>
    public static class VoucherInvalidServiceHelper
    {
        /// <summary>
        /// 凭证作废
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="voucherId">凭证</param>
        /// <param name="invaliderId">出纳</param>
        /// <returns>作废结果</returns>
        public static IOperationResult VoucherInvalid(Context ctx, long invaliderId, long voucherId)
        {
            IVoucherInvalidService voucherInvalidService = ServiceFactory.GetService<IVoucherInvalidService>(ctx);
            try
            {
                // The argument order is invaliderId then voucherId; both are long, so a call with
                // them swapped still compiles.
                return voucherInvalidService.VoucherInvalid(ctx, invaliderId, voucherId);
            }
            finally
            {
                ServiceFactory.CloseService(voucherInvalidService);
            }
        }

        /// <summary>
        /// 批量凭证作废
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="invaliderId">出纳</param>
        /// <param name="lstAcctVoucherId">凭证</param>
        /// <returns>作废结果</returns>
        public static IOperationResult VoucherInvalid(Context ctx, long invaliderId, IList<long> lstAcctVoucherId)
        {
            IVoucherInvalidService voucherService = ServiceFactory.GetService<IVoucherInvalidService>(ctx);
            try
            {
                // In this batch overload the list is forwarded as the same reference, with no
                // check here for null, empty or duplicate ids; the service decides how to handle
                // them.
                return voucherService.VoucherInvalid(ctx, invaliderId, lstAcctVoucherId);
            }
            finally
            {
                ServiceFactory.CloseService(voucherService);
            }
        }

        /// <summary>
        /// 反作废
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="invaliderId">出纳</param>
        /// <param name="voucherId">凭证</param>
        /// <returns>执行结果</returns>
        public static IOperationResult VoucherAntiInvalid(Context ctx, long invaliderId, long voucherId)
        {
            IVoucherInvalidService voucherService = ServiceFactory.GetService<IVoucherInvalidService>(ctx);
            try
            {
                // Reverses invalidation for one voucher, using the same invaliderId-then-voucherId
                // order as VoucherInvalid.
                return voucherService.VoucherAntiInvalid(ctx, invaliderId, voucherId);
            }
            finally
            {
                ServiceFactory.CloseService(voucherService);
            }
        }

        /// <summary>
        /// 批量反作废
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="invaliderId">出纳</param>
        /// <param name="lstAcctVoucherId">凭证</param>
        /// <returns>执行结果</returns>
        public static IOperationResult VoucherAntiInvalid(Context ctx, long invaliderId, IList<long> lstAcctVoucherId)
        {
            IVoucherInvalidService voucherService = ServiceFactory.GetService<IVoucherInvalidService>(ctx);
            try
            {
                // In this batch reversal the service returns one IOperationResult for the whole
                // list, and it is passed back unchanged.
                return voucherService.VoucherAntiInvalid(ctx, invaliderId, lstAcctVoucherId);
            }
            finally
            {
                ServiceFactory.CloseService(voucherService);
            }
        }
    }
}
