/*
 * Runs voucher posting and unposting through IVoucherPostService. VoucherPost and VoucherUnPost
 * catch any exception from the service call and turn it into a one-item result collection through
 * GetErrorMessage. Those failures reach the caller as a FatalError result rather than a throw,
 * while PostVoucherWithSysPara does not catch and lets exceptions reach the caller. In all three
 * methods the service comes from ServiceFactory before the try and is closed in finally.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.KDThread;
using Kingdee.BOS.Resource;
using Kingdee.K3.FIN.GL.Contracts;
using Kingdee.K3.FIN.Core.Parameters;
using System;
using System.Text;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    /// <summary>
    /// 凭证过账
    /// </summary>
    public static class VoucherPostServiceHelper
    {
        /// <summary>
        /// 凭证过账
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="postParam">过账参数</param>
        /// <returns>过账结果</returns>
        public static OperateResultCollection VoucherPost(Context ctx, VoucherPostParameters postParam)
        {
            OperateResultCollection operateResultCollection = null;
            // GetService sits outside the try, so a failure to get the service is not turned into
            // a FatalError result and reaches the caller.
            IVoucherPostService voucherPostService = ServiceFactory.GetService<IVoucherPostService>(ctx);
            try
            {
                operateResultCollection = voucherPostService.VoucherPost(ctx, postParam);
            }
            catch (Exception ex)
            {
                operateResultCollection = GetErrorMessage(ex);
            }
            finally
            {
                ServiceFactory.CloseService(voucherPostService);
            }
            // The result is returned after the finally, so the service is already closed; the
            // value is either the service's result or the error collection built in the catch.
            return operateResultCollection;
        }

        /// <summary>
        /// 按核算体系单个凭证过账
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="bookId">账簿</param>
        /// <param name="vchId">凭证</param>
        /// <returns>操作结果</returns>
        public static IOperationResult PostVoucherWithSysPara(Context ctx, long bookId, long vchId)
        {
            IVoucherPostService voucherPostService = ServiceFactory.GetService<IVoucherPostService>(ctx);
            try
            {
                // Unlike VoucherPost, this method has no catch, so an exception from the service
                // reaches the caller after the close.
                return voucherPostService.PostVoucherWithSysPara(ctx, bookId, vchId);
            }
            finally
            {
                ServiceFactory.CloseService(voucherPostService);
            }
        }

        /// <summary>
        /// 获取错误信息
        /// </summary>
        /// <param name="ex">错误信息</param>
        /// <returns>块结果</returns>
        private static OperateResultCollection GetErrorMessage(Exception ex)
        {
            StringBuilder errorInfo = new StringBuilder();
            // The builder is passed to MainWorker.BuildExceptionMessage along with ex, and the
            // stack trace is then added after it, ending with a line break.
            MainWorker.BuildExceptionMessage(ex, errorInfo);
            errorInfo.AppendLine(ex.StackTrace);
            return new OperateResultCollection
            {
                new OperateResult
                {
                    // The single entry is marked FatalError, its Name is a localized string loaded
                    // by resource key for GL, and its Message holds the built text.
                    MessageType = MessageType.FatalError,
                    Name = ResManager.LoadKDString("凭证过账", "003201000006730", SubSystemType.GL),
                    Message = errorInfo.ToString()
                }
            };
        }

        /// <summary>
        /// 凭证反过账
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="postParam">过账参数</param>
        /// <returns>反过账结果</returns>
        public static OperateResultCollection VoucherUnPost(Context ctx, VoucherPostParameters postParam)
        {
            OperateResultCollection operateResultCollection = null;
            IVoucherPostService voucherPostService = ServiceFactory.GetService<IVoucherPostService>(ctx);
            try
            {
                operateResultCollection = voucherPostService.VoucherUnPost(ctx, postParam);
            }
            catch (Exception ex)
            {
                // Uses the same conversion as VoucherPost: an exception during unposting becomes a
                // FatalError result instead of being rethrown.
                operateResultCollection = GetErrorMessage(ex);
            }
            finally
            {
                ServiceFactory.CloseService(voucherPostService);
            }
            return operateResultCollection;
        }
    }
}
