/*
 * Forwards voucher deposit operations to IVoucherDepositService, with one static method per
 * service call. Each method gets the service from ServiceFactory with the caller's Context, passes
 * the parameter dictionary, and closes the service in finally.
 */
using System.Collections.Generic;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS;
using Kingdee.K3.FIN.GL.Contracts;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    /// <summary>
    /// 凭证出纳操作服务
    /// </summary>
    public static class VoucherDepositServiceHelper
    {
        /// <summary>
        /// 凭证出纳核销服务
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="dctPara">核销参数</param>
        /// <returns>执行结果</returns>
        public static IOperationResult VoucherDeposit(Context ctx, IDictionary<string, object> dctPara)
        {
            IVoucherDepositService voucherDepositService = ServiceFactory.GetService<IVoucherDepositService>(ctx);
            try
            {
                // dctPara is handed over as the same dictionary reference; the service decides
                // which keys it needs, and nothing is validated here.
                return voucherDepositService.VoucherDeposit(ctx, dctPara);
            }
            finally
            {
                ServiceFactory.CloseService(voucherDepositService);
            }
        }

        /// <summary>
        /// 判断是否存供核销记录,与取消核销方式,和过账方式无关
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="dctPara">参数集</param>
        /// <returns>执行结果</returns>
        public static IOperationResult DespositRecordExisits(Context ctx, IDictionary<string, object> dctPara)
        {
            IVoucherDepositService voucherDepositService = ServiceFactory.GetService<IVoucherDepositService>(ctx);
            try
            {
                // Uses the same acquire, forward, close sequence; any exception from the service
                // reaches the caller after the close.
                return voucherDepositService.DespositRecordExisits(ctx, dctPara);
            }
            finally
            {
                ServiceFactory.CloseService(voucherDepositService);
            }
        }
    }
}
