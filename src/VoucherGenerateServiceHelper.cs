/*
 * Drives voucher generation over a set of selected books and provides progress and cancellation
 * calls for that work. VoucherGenerate walks the selected books in order, sends each one to the
 * business or general ledger voucher service according to its GenerateType, and collects one
 * result for each book it handles. A static cancel flag links the calls:
 * CancelVoucherGenerateProgress sets it, and VoucherGenerate checks it before each book, so a
 * running loop stops at its next book. The progress readers and the cancel call all take the same
 * transactionID, and every method closes the proxies it opened in a finally block.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core;
using Kingdee.BOS.Core.Bill;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.FIN.Contracts;
using Kingdee.K3.FIN.Core;
using System.Collections.Generic;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    public static class VoucherGenerateServiceHelper
    {
        /// <summary>
        /// 标志凭证作废或取消后，是否停止生成
        /// </summary>
        public static bool IsCancelGenerate = false;

        /// <summary>
        /// Results come back in book order, one for each book with a handled GenerateType. An empty
        /// SelectBooks gives an empty list. If a service call throws, the exception propagates
        /// after both proxies are closed, and the results collected so far are lost.
        /// </summary>
        public static List<IOperationResult> VoucherGenerate(Context ctx, BizVchMakeSchemeInfor bookInfoLst)
        {
            IBusinessVoucherService bizVchService = ServiceFactory.GetService<IBusinessVoucherService>(ctx);
            IGLVoucherService glVchService = ServiceFactory.GetService<IGLVoucherService>(ctx);
            List<IOperationResult> results = new List<IOperationResult>();

            try
            {
                // IsCancelGenerate is static, so every caller in the process shares one value. It
                // is read before each book, which means the book already in progress finishes
                // before the loop stops.
                foreach (VchSelectBookInfor bookInfor in bookInfoLst.SelectBooks)
                {
                    //如果已经取消了生成，则不再往下生成
                    if (VoucherGenerateServiceHelper.IsCancelGenerate)
                    {
                        break;
                    }
                    // GenerateType is compared as a string. For books typed "0", "5" and "2", the
                    // first and third are handled and the list holds two results, because a value
                    // that matches no case adds nothing.
                    switch (bookInfor.GenerateType)
                    {
                        case "0":
                            IOperationResult operResultOne = bizVchService.CreateBusinessVoucher(ctx, bookInfor);
                            results.Add(operResultOne);
                            break;
                        case "1":
                            // Type "1" goes to the general ledger service alone, while types "0"
                            // and "2" both go through the business voucher service.
                            IOperationResult operResultTwo = glVchService.CreateGlVoucherOnly(ctx,bookInfor);
                            results.Add(operResultTwo);
                            break;
                        case "2":
                            IOperationResult operResult = bizVchService.CreateBizAndGLVoucher(ctx, bookInfor);
                            results.Add(operResult);
                            break;
                    }
                }
                return results;
            }
            finally
            {
                ServiceFactory.CloseService(bizVchService);
                ServiceFactory.CloseService(glVchService);
            }
        }

        /// <summary>
        /// 获取业务凭证生成的进度信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="transactionID">交易id标识</param>
        public static VoucherGenerateInfo GetBizVoucherGenerateProgress(Context ctx, string transactionID)
        {

            IBusinessVoucherService bizVchService = ServiceFactory.GetService<IBusinessVoucherService>(ctx);
            try
            {
                // Only transactionID is forwarded, and ctx is used only to obtain the proxy.
                return bizVchService.GetVoucherGenerateProgress(transactionID);
            }
            finally
            {
                ServiceFactory.CloseService(bizVchService);
            }
        }


        /// <summary>
        /// 获取总账凭证生成的进度信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="transactionID">交易id标识</param>
        public static VoucherGenerateInfo GetGLVoucherGenerateProgress(Context ctx, string transactionID)
        {

            IGLVoucherService glVchService = ServiceFactory.GetService<IGLVoucherService>(ctx);
            try
            {
                // Reads progress from the general ledger service with the same transactionID that
                // the business progress reader takes.
                return glVchService.GetVoucherGenerateProgress(transactionID);
            }
            finally
            {
                ServiceFactory.CloseService(glVchService);
            }
        }


        /// <summary>
        /// 取消凭证生成，删除临时的进度条记录
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="transactionID">交易id标识</param>
        public static void CancelVoucherGenerateProgress(Context ctx, string transactionID)
        {
            IBusinessVoucherService bizVchService = ServiceFactory.GetService<IBusinessVoucherService>(ctx);
            IGLVoucherService glVchService = ServiceFactory.GetService<IGLVoucherService>(ctx);

            //标识取消了凭证生成，停止往下生成
            VoucherGenerateServiceHelper.IsCancelGenerate = true;
            // The flag is set before either cancel call, so a running VoucherGenerate loop stops
            // at its next book even if a call here throws. The business service is cancelled
            // first, and if that call throws, the general ledger cancel does not run.
            try
            {
                bizVchService.CancelVoucherGenerateProgress(ctx, transactionID);
                glVchService.CancelVoucherGenerateProgress(ctx, transactionID);
            }
            finally
            {
                ServiceFactory.CloseService(bizVchService);
                ServiceFactory.CloseService(glVchService);
            }
        }

        /// <summary>
        /// 按所选账簿生成总账凭证
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="bookInfoLst">所选择的账簿列表</param>
        public static List<IOperationResult> VoucherGenerateFromBiz(Context ctx, BizVchMakeSchemeInfor bookInfoLst)
        {
            IGLVoucherService glVchService = ServiceFactory.GetService<IGLVoucherService>(ctx);
            List<IOperationResult> results = new List<IOperationResult>();
            try
            {
                foreach (VchSelectBookInfor book in bookInfoLst.SelectBooks)
                {
                    // Unlike VoucherGenerate, this loop sends each book to CreateGlVoucher without
                    // reading GenerateType or the cancel flag, so the list has exactly one result
                    // for each selected book.
                    IOperationResult operResultOne = glVchService.CreateGlVoucher(ctx,book);
                    results.Add(operResultOne);
                }
                return results;
            }
            finally
            {
                ServiceFactory.CloseService(glVchService);
            }
        }
    }
}
