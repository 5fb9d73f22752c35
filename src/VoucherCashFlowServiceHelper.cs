/*
 * Exposes voucher cash-flow operations as static methods, each a thin pass-through to
 * IVoucherCashFlowService. Each method asks ServiceFactory for the service with the caller's
 * Context and passes its arguments and Context on unchanged. It then hands the service to
 * ServiceFactory.CloseService in a finally block before the result leaves. The class holds no
 * state, so the calls need no order among themselves. Any exception from a service call reaches
 * the caller after the close has run.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.GL.Contracts;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    /// <summary>
    /// 凭证现金流量科目辅助资料服务
    /// </summary>
    public static class VoucherCashFlowServiceHelper
    {

        /// <summary>
        /// 保存现金流量科目辅助资料
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="dataPacket">保存参数</param>
        /// <returns>执行结果</returns>
        public static IOperationResult SaveCashFlow(Context ctx, IDictionary<string, object> dataPacket)
        {
            // The service is obtained before the try, so if ServiceFactory.GetService throws, no
            // close is attempted and the exception goes straight to the caller.
            IVoucherCashFlowService voucherCashFlowService = ServiceFactory.GetService<IVoucherCashFlowService>(ctx);
            try
            {
                // The service's result is returned as is; because of the finally, the close runs
                // after this call completes but before the caller receives the value, and it also
                // runs when the call throws.
                return voucherCashFlowService.SaveCashFlow(ctx, dataPacket);
            }
            finally
            {
                ServiceFactory.CloseService(voucherCashFlowService);
            }
        }

        /// <summary>
        /// 加载现金流量科目辅助资料
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="voucherId">凭证Id</param>
        /// <returns>现金流量科目辅助资料</returns>
        public static DynamicObjectCollection LoadCashFlow(Context ctx, long voucherId)
        {
            // Uses the same acquire, forward, close sequence as SaveCashFlow; voucherId goes to
            // the service untouched, with no check here for zero or negative ids.
            IVoucherCashFlowService voucherCashFlowService = ServiceFactory.GetService<IVoucherCashFlowService>(ctx);
            try
            {
                // Whatever the service returns, including an empty collection, is passed straight
                // back; this helper adds no filtering.
                return voucherCashFlowService.LoadCashFlow(ctx, voucherId);
            }
            finally
            {
                ServiceFactory.CloseService(voucherCashFlowService);
            }
        }

        /// <summary>
        /// 根据科目预览分录
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="iVoucherId">凭证</param>
        /// <returns>分录</returns>
        public static DynamicObjectCollection AllocateCashflow(Context ctx, long iVoucherId)
        {
            // This is the first of three AllocateCashflow overloads; C# picks among them at
            // compile time by argument types, and here the argument is a single long voucher id.
            IVoucherCashFlowService voucherCashFlowService = ServiceFactory.GetService<IVoucherCashFlowService>(ctx);
            try
            {
                return voucherCashFlowService.AllocateCashflow(ctx, iVoucherId);
            }
            finally
            {
                ServiceFactory.CloseService(voucherCashFlowService);
            }
        }

        /// <summary>
        /// 根据科目预览分录
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="dyObj">参数DynamicObjectcCollection</param>
        /// <returns>DynamicObjectcCollection</returns>
        public static DynamicObjectCollection AllocateCashflow(Context ctx, DynamicObjectCollection dyObj)
        {
            // This overload takes a collection instead of an id, and the same collection reference
            // is handed to the service.
            IVoucherCashFlowService voucherCashFlowService = ServiceFactory.GetService<IVoucherCashFlowService>(ctx);
            try
            {
                return voucherCashFlowService.AllocateCashflow(ctx, dyObj);
            }
            finally
            {
                ServiceFactory.CloseService(voucherCashFlowService);
            }
        }

        /// <summary>
        /// AllocateCashflow
        /// </summary>
        /// <param name="ctx">ctx</param>
        /// <param name="dyCash">DynamicObjectCollection</param>
        /// <param name="dyPL">DynamicObjectCollection</param>
        /// <returns>DynamicObjectCollection</returns>
        public static DynamicObjectCollection AllocateCashflow(Context ctx, DynamicObjectCollection dyCash,
            DynamicObjectCollection dyPL)
        {
            // dyCash and dyPL are forwarded in this order and have the same type, so swapping them
            // at a call site still compiles but sends each collection to the other parameter.
            IVoucherCashFlowService voucherCashFlowService = ServiceFactory.GetService<IVoucherCashFlowService>(ctx);
            try
            {
                return voucherCashFlowService.AllocateCashflow(ctx, dyCash, dyPL);
            }
            finally
            {
                ServiceFactory.CloseService(voucherCashFlowService);
            }
        }

        /// <summary>
        /// VoucherEntryAccountInfo
        /// </summary>
        /// <param name="ctx">Context</param>
        /// <param name="dyObj">DynamicObjectCollection</param>
        /// <returns>DynamicObjectCollection</returns>
        public static DynamicObjectCollection VoucherEntryAccountInfo(Context ctx, DynamicObjectCollection dyObj)
        {
            // dyObj is forwarded as the same reference, like the collection overloads of
            // AllocateCashflow above.
            IVoucherCashFlowService voucherCashFlowService = ServiceFactory.GetService<IVoucherCashFlowService>(ctx);
            try
            {
                return voucherCashFlowService.VoucherEntryAccountInfo(ctx, dyObj);
            }
            finally
            {
                ServiceFactory.CloseService(voucherCashFlowService);
            }
        }

        /// <summary>
        /// RepeatVoucherEntry
        /// </summary>
        /// <param name="ctx">Context</param>
        /// <param name="dyObj">DynamicObjectCollection</param>
        /// <returns>返回值DynamicObjectCollection</returns>
        public static DynamicObjectCollection RepeatVoucherEntry(Context ctx, DynamicObjectCollection dyObj)
        {
            // The service is released in finally whether RepeatVoucherEntry returns or throws.
            IVoucherCashFlowService voucherCashFlowService = ServiceFactory.GetService<IVoucherCashFlowService>(ctx);
            try
            {
                return voucherCashFlowService.RepeatVoucherEntry(ctx, dyObj);
            }
            finally
            {
                ServiceFactory.CloseService(voucherCashFlowService);
            }
        }

        /// <summary>
        /// 检查科目辅助填写情况是否同现金流量保持一致
        /// </summary>
        /// <param name="ctx">Context</param>
        /// <param name="iVoucherId">iVoucherId</param>
        /// <param name="iBookId">iBookId</param>
        /// <param name="dyCash">dyCash</param>
        /// <param name="dyPL">dyPL</param>
        /// <returns>返回值IOperationResult</returns>
        public static IOperationResult CheckSubItemInput(Context ctx, long iVoucherId, long iBookId,
            DynamicObjectCollection dyCash, DynamicObjectCollection dyPL)
        {
            IVoucherCashFlowService voucherCashFlowService = ServiceFactory.GetService<IVoucherCashFlowService>(ctx);
            try
            {
                // The five arguments are forwarded by position; iVoucherId and iBookId are both
                // long and dyCash and dyPL share a type, so swapped arguments would still compile.
                return voucherCashFlowService.CheckSubItemInput(ctx, iVoucherId, iBookId, dyCash, dyPL);
            }
            finally
            {
                ServiceFactory.CloseService(voucherCashFlowService);
            }
        }

        /// <summary>
        /// 根据账簿获取现金流量表内码
        /// </summary>
        /// <param name="ctx">Context</param>
        /// <param name="accountBookId">账簿内码</param>
        /// <returns>现金流量表内码</returns>
        public static long GetCashFlowTableIdByAccountBook(Context ctx, long accountBookId)
        {
            IVoucherCashFlowService voucherCashFlowService = ServiceFactory.GetService<IVoucherCashFlowService>(ctx);
            try
            {
                // The long from the service is passed back unchanged; this helper gives no special
                // meaning to any value, such as zero.
                return voucherCashFlowService.GetCashFlowTableIdByAccountBook(ctx, accountBookId);
            }
            finally
            {
                ServiceFactory.CloseService(voucherCashFlowService);
            }
        }

        /// <summary>
        /// CopyCashFlow
        /// </summary>
        /// <param name="ctx">Context</param>
        /// <param name="Acctbookid">long</param>
        /// <param name="oldVchId">long</param>
        /// <param name="VchId">long</param>
        /// <returns>int</returns>
        public static int CopyCashFlow(Context ctx, long Acctbookid, long oldVchId, long VchId)
        {
            IVoucherCashFlowService voucherCashFlowService = ServiceFactory.GetService<IVoucherCashFlowService>(ctx);
            try
            {
                // Acctbookid, oldVchId and VchId are all long and forwarded by position, so the
                // call site must keep this exact order; the int result comes straight from the
                // service.
                return voucherCashFlowService.CopyCashFlow(ctx, Acctbookid, oldVchId, VchId);
            }
            finally
            {
                ServiceFactory.CloseService(voucherCashFlowService);
            }
        }

    }
}
