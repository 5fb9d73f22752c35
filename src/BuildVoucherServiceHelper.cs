/*
 * Wrappers around IBuildVoucherService for generating vouchers from business documents.
 * BuildVoucher starts the work, GetBuildVoucherProgress reads its progress and
 * CancelBuildVoucherProgress stops it; the last two are matched to a run by the transactionID
 * string. Each call gets a fresh service through ServiceFactory and closes it in finally, so
 * progress and cancel calls do not share an instance with the build call.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.FIN.Core;
using Kingdee.K3.FIN.Contracts;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    public class BuildVoucherServiceHelper
    {
        /// <summary>
        /// 生成凭证
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="buildVoucherScheme">按业务单据凭证生单机制生成的凭证信息</param>
        public static void BuildVoucher(Context ctx, BizVchMakeSchemeInfor buildVoucherScheme)
        {
            var service = ServiceFactory.GetService<IBuildVoucherService>(ctx);
            try
            {
                // The inner catch rethrows with a bare throw, which keeps the original stack
                // trace. The outer finally then closes the service before the exception leaves the
                // method.
                try
                {
                    service.BuildVoucher(ctx, buildVoucherScheme);
                }
                catch 
                {                    
                    throw;
                }                
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 停止生成凭证服务进程
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="transactionID">凭证生成的唯一标识符</param>
        public static void CancelBuildVoucherProgress(Context ctx, string transactionID)
        {
            var service = ServiceFactory.GetService<IBuildVoucherService>(ctx);
            try
            {
                try
                {
                    service.CancelBuildVoucherProgress(ctx, transactionID);
                }
                catch 
                {
                    
                    throw;
                }                
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取生成凭证的进度
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="transactionID"></param>
        /// <returns></returns>
        public static VoucherProgressInfo GetBuildVoucherProgress(Context ctx, string transactionID)
        {
            var service = ServiceFactory.GetService<IBuildVoucherService>(ctx);
            try
            {                
                // Here the catch sits directly on the try that owns the finally. The bare throw
                // again passes the exception on unchanged, and the service is still closed.
                return service.GetBuildVoucherProgress(ctx, transactionID);
            }
            catch 
            {
                
                throw;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
