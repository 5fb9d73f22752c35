/*
 * Two static CreateBusinessVoucher overloads pass either a business document id or a
 * VchSelectBookInfor to IGLVoucherService.CreateGlVoucher and return its IOperationResult. Each
 * call closes the service in a finally block.
 */
using Kingdee.BOS;
using Kingdee.K3.FIN.Core;
using Kingdee.K3.FIN.Contracts;
using Kingdee.BOS.Core.DynamicForm;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    /// <summary>
    /// 凭证Service帮助类
    /// </summary>
    public class GLVoucherServiceHelper
    {
        /// <summary>
        /// 子系统生成凭证方法入口
        /// </summary>
        /// <param name="ctx">当前上下文</param>
        /// <param name="businessVchID">业务系统单据id</param>
        /// <returns></returns>
        public static IOperationResult CreateBusinessVoucher(Context ctx, long businessVchID)
        {
            IGLVoucherService svc = ServiceFactory.GetService<IGLVoucherService>(ctx);
            try
            {
                // The overload is chosen at compile time by argument type: a long selects this one
                // and a VchSelectBookInfor the other, and both reach CreateGlVoucher with the same
                // context.
                return svc.CreateGlVoucher(ctx, businessVchID);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }

        /// <summary>
        /// 子系统生成凭证方法入口
        /// </summary>
        /// <param name="ctx">当前上下文</param>
        /// <param name="bookInfo">生成凭证的账簿信息</param>
        /// <returns>生成凭证操作结果</returns>
        public static IOperationResult CreateBusinessVoucher(Context ctx, VchSelectBookInfor bookInfo)
        {
            IGLVoucherService svc = ServiceFactory.GetService<IGLVoucherService>(ctx);
            try
            {
                return svc.CreateGlVoucher(ctx, bookInfo);
            }
            finally
            {
                // Closing in finally releases the service even when voucher creation throws; the
                // IOperationResult is returned unchanged for the caller to inspect.
                ServiceFactory.CloseService(svc);
            }
        }
    }
}
