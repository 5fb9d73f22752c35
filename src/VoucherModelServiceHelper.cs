/*
 * Forwards two voucher-model requests to an IVoucherModelService obtained from ServiceFactory for
 * each call, and closes the service in a finally block whether the call returns or throws.
 */
using Kingdee.BOS;
using Kingdee.K3.FIN.GL.Contracts;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    /// <summary>
    /// 凭证模板服务帮助类
    /// </summary>
    public class VoucherModelServiceHelper
    {
        /// <summary>
        /// 删除凭证模板分类
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="typeId"></param>
        public static void DeleteVoucherModelType(Context ctx, string typeId)
        {
            IVoucherModelService service = ServiceFactory.GetService<IVoucherModelService>(ctx);
            try
            {
                // typeId is passed on exactly as received. No null or empty check happens here, so
                // such input reaches the service unchanged.
                service.DeleteVoucherModelType(ctx, typeId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 更新凭证模板辅助核算账簿名称
        /// </summary>
        /// <param name="ctx"></param>
        public static void UpdateVoucherModelAccountBookName(Context ctx)
        {
            IVoucherModelService service = ServiceFactory.GetService<IVoucherModelService>(ctx);
            try
            {
                // Only the Context is forwarded, so the set of records affected is decided by the
                // service.
                service.UpdateVoucherModelAccountBookName(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
