/*
 * Wraps IVoucherCheckService so callers can run voucher and organisation checks with one static
 * call each. Each method gets the service from ServiceFactory using the caller's Context and
 * forwards the arguments. It closes the service in a finally block, so the service is released on
 * both return and exception, and no exception is caught here.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.FIN.GL.Contracts;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    /// <summary>
    /// 凭证检查服务
    /// </summary>
    public static class VoucherCheckServiceHelper
    {
        /// <summary>
        /// 重复核销号控制
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="voucherId">凭证</param>
        /// <param name="settleInfo">核销号</param>
        /// <returns>执行结果</returns>
        public static IOperationResult CheckRepeatSettleNo(Context ctx, long voucherId,
            IList<IDictionary<string, string>> settleInfo)
        {
            IVoucherCheckService voucherCheckService = ServiceFactory.GetService<IVoucherCheckService>(ctx);
            try
            {
                // settleInfo is passed through as the same list reference, with no null or empty
                // check here; each entry is a string-to-string dictionary.
                return voucherCheckService.CheckRepeatSettleNo(ctx, voucherId, settleInfo);
            }
            finally
            {
                ServiceFactory.CloseService(voucherCheckService);
            }
        }

        /// <summary>
        /// 凭证检查
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="voucherId">凭证内码</param>
        /// <returns>检查结果</returns>
        public static IDictionary<string, bool> CheckStatus(Context ctx, long voucherId)
        {
            IVoucherCheckService VoucherCheckService = ServiceFactory.GetService<IVoucherCheckService>(ctx);
            try
            {
                // The dictionary of string keys to flags comes back as the service built it; this
                // helper does not decide which keys are present.
                return VoucherCheckService.CheckStatus(ctx, voucherId);
            }
            finally
            {
                ServiceFactory.CloseService(VoucherCheckService);
            }
        }

        /// <summary>
        /// 判断是否全都已经凭证化
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="orgId">组织</param>
        /// <returns>执行结果</returns>
        public static IOperationResult HaveNotToGlVoucherOfOrg(Context ctx, long orgId)
        {
            IVoucherCheckService voucherCheckService = ServiceFactory.GetService<IVoucherCheckService>(ctx);
            try
            {
                // Only the org id and the Context are sent; the IOperationResult is returned
                // unchanged.
                return voucherCheckService.HaveNotToGlVoucherOfOrg(ctx, orgId);
            }
            finally
            {
                ServiceFactory.CloseService(voucherCheckService);
            }
        }

    }
}
