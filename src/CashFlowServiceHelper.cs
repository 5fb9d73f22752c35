/*
 * Exposes the ledger's cash flow operations as static calls that each open an ICashFlowService
 * from ServiceFactory for the given context, forward their arguments unchanged and close the
 * service in a finally block. No field or cache is shared between methods, so every call gets its
 * own service instance and the helper imposes no call order of its own. Results, out values and
 * exceptions all come straight from the service, and the helper adds no validation, conversion or
 * retry. Any sequencing between calls, such as reading data before saving it, is left to callers
 * and the service.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.GL.Common.Core;
using Kingdee.K3.FIN.GL.Contracts;
using System.Collections.Generic;
using System.Data;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    /// <summary>
    /// 现金流量服务助手
    /// </summary>
    public class CashFlowServiceHelper
    {
        /// <summary>
        /// 获取凭证数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="voucherId"></param>
        /// <returns></returns>
        public static List<DynamicObject> GetVoucherData(Context ctx, long voucherId)
        {
            // The service is obtained before the try, so if GetService throws there is nothing to
            // close and the finally block is never entered. Every method below repeats this
            // acquire, call, close pattern.
            ICashFlowService service = ServiceFactory.GetService<ICashFlowService>(ctx);
            try
            {
                // The return expression is evaluated first and CloseService runs afterwards. The
                // caller therefore receives a result that was produced while the service was still
                // open, and the service is closed on both the normal path and the exception path.
                return service.GetVoucherData(ctx, voucherId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 是否是已分配凭证
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="voucherId"></param>
        /// <returns></returns>
        public static bool IsAllocatedCashflow(Context ctx, long voucherId)
        {
            ICashFlowService service = ServiceFactory.GetService<ICashFlowService>(ctx);
            try
            {
                // The boolean comes entirely from the service. A zero, negative or unknown
                // voucherId is passed through without any check here.
                return service.IsAllocatedCashflow(ctx, voucherId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 检查所有分配的现金流量和凭证金额是否相符
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstVoucherID"></param>
        /// <param name="lstErrorMsg"></param>
        /// <returns></returns>
        public static bool CheckVoucherCashFlowEquals(Context ctx, List<long> lstVoucherID, out List<string> lstErrorMsg)
        {
            ICashFlowService service = ServiceFactory.GetService<ICashFlowService>(ctx);
            try
            {
                // lstErrorMsg is assigned by the forwarded call itself, which satisfies the out
                // contract. If that call throws, the exception propagates after the service is
                // closed, and the caller never reads the out list.
                return service.CheckVoucherCashFlowEquals(ctx, lstVoucherID, out lstErrorMsg);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 从Cash表获取数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="voucherId"></param>
        /// <returns></returns>
        public static List<DynamicObject> GetVoucherCashFlowData(Context ctx, long voucherId)
        {
            ICashFlowService service = ServiceFactory.GetService<ICashFlowService>(ctx);
            try
            {
                // This returns the service's list object itself; the helper neither copies nor
                // filters it.
                return service.GetVoucherCashFlowData(ctx, voucherId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取自动拆单的科目
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="accountTableId"></param>
        /// <returns></returns>
        public static List<long> GetLendAccount(Context ctx, long accountTableId)
        {
            ICashFlowService service = ServiceFactory.GetService<ICashFlowService>(ctx);
            try
            {
                // The returned id list is whatever the service builds for accountTableId. An empty
                // list and a null result are both passed back untouched.
                return service.GetLendAccount(ctx, accountTableId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Unlike its neighbours, this method passes only the context, so the caller supplies
        /// nothing that can shape the returned table.
        /// </summary>
        public static DataTable GetNullSplitTable(Context ctx)
        {
            ICashFlowService service = ServiceFactory.GetService<ICashFlowService>(ctx);
            try
            {
                return service.GetNullSplitTable(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 将现金流拆分结果保存到Cash表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="dt"></param>
        public static void Save(Context ctx, DataTable dt, bool clearOtherCF = true)
        {
            ICashFlowService service = ServiceFactory.GetService<ICashFlowService>(ctx);
            try
            {
                // clearOtherCF defaults to true at the helper's signature. Because C# compiles
                // optional values into each call site, a caller that omits the argument always
                // sends true, and it must pass false explicitly to send false.
                service.Save(ctx, dt, clearOtherCF);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static List<DataRow> GetOthersRows(Context ctx, long voucherid)
        {
            ICashFlowService service = ServiceFactory.GetService<ICashFlowService>(ctx);
            try
            {
                // The returned List<DataRow> comes back exactly as the service returns it. Any
                // link from those rows to a source table is kept, so changes a caller makes to
                // them follow ordinary DataRow behaviour.
                return service.GetOthersRows(ctx, voucherid);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static void DeleteCashFlow(Context ctx, long voucherId)
        {
            ICashFlowService service = ServiceFactory.GetService<ICashFlowService>(ctx);
            try
            {
                // The call returns nothing. Success is known only by the absence of an exception,
                // which still reaches the caller after the service has been closed.
                service.DeleteCashFlow(ctx, voucherId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// GetSplitResult has two overloads. This one identifies the voucher by id, while the next
        /// takes entry objects the caller has already loaded. Both pass accountTableId through and
        /// call the service overload of the same shape, so overload resolution here picks the one
        /// used there.
        /// </summary>
        public static DataTable GetSplitResult(Context ctx, long voucherId, long accountTableId)
        {
            ICashFlowService service = ServiceFactory.GetService<ICashFlowService>(ctx);
            try
            {
                return service.GetSplitResult(ctx, voucherId, accountTableId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DataTable GetSplitResult(Context ctx, List<DynamicObject> lstEntrys, long accountTableId)
        {
            ICashFlowService service = ServiceFactory.GetService<ICashFlowService>(ctx);
            try
            {
                // lstEntrys is handed over as the same list object, not a copy. Whether the
                // service changes it is decided by the service, not by this helper.
                return service.GetSplitResult(ctx, lstEntrys, accountTableId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DynamicObjectCollection GetCashOrProfitAccount(Context ctx, TAccountFilterParameter param, IndirectItemFilter expandParam)
        {
            ICashFlowService service = ServiceFactory.GetService<ICashFlowService>(ctx);
            try
            {
                // This method and the next take identical parameters in the same order. They
                // differ only in which service method they reach, so a caller choosing between
                // them must pick by name.
                return service.GetCashOrProfitAccount(ctx, param, expandParam);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DynamicObjectCollection GetSubCashOrProfitAccount(Context ctx, TAccountFilterParameter param, IndirectItemFilter expandParam)
        {
            ICashFlowService service = ServiceFactory.GetService<ICashFlowService>(ctx);
            try
            {
                return service.GetSubCashOrProfitAccount(ctx, param, expandParam);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DynamicObjectCollection GetOppositeAccount(Context ctx, IndirectItemFilter expandParam, TAccountFilterParameter param, bool bIsDetail)
        {
            ICashFlowService service = ServiceFactory.GetService<ICashFlowService>(ctx);
            try
            {
                // Here expandParam comes before param, the reverse of most neighbouring methods,
                // and the forwarded call keeps that order. Because the two filter types differ, a
                // swapped call fails to compile rather than sending the arguments to the wrong
                // place. bIsDetail has no default here.
                return service.GetOppositeAccount(ctx, expandParam, param, bIsDetail);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static List<long> GetVoucherID(Context ctx, TAccountFilterParameter param, IndirectItemFilter expandParam)
        {
            ICashFlowService service = ServiceFactory.GetService<ICashFlowService>(ctx);
            try
            {
                // The list of ids is returned unchanged. An empty result is not turned into null
                // or the other way round.
                return service.GetVoucherID(ctx, param, expandParam);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static int UpdateCashFlow(Context ctx, string subitemid, TAccountFilterParameter param, IndirectItemFilter expandParam)
        {
            ICashFlowService service = ServiceFactory.GetService<ICashFlowService>(ctx);
            try
            {
                // The int result is returned exactly as the service produces it, and the helper
                // does not interpret it. subitemid travels as a string and is not parsed here.
                return service.UpdateCashFlow(ctx, subitemid, param, expandParam);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static int PreSetting(Context ctx, TAccountFilterParameter param, List<DynamicObject> dyCol, int type)
        {
            ICashFlowService service = ServiceFactory.GetService<ICashFlowService>(ctx);
            try
            {
                // type is a plain int forwarded without any range check. Any value the caller
                // passes, including zero or a negative number, reaches the service as given.
                return service.PreSetting(ctx, param, dyCol, type);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DynamicObjectCollection GetIndirectItem(Context ctx, TAccountFilterParameter param, IndirectItemFilter expandParam)
        {
            ICashFlowService service = ServiceFactory.GetService<ICashFlowService>(ctx);
            try
            {
                return service.GetIndirectItem(ctx, param, expandParam);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DynamicObjectCollection GetFlexItemAmount(Context ctx, TAccountFilterParameter param, SelectFlexItemResult result, IndirectItemFilter expandParam)
        {
            ICashFlowService service = ServiceFactory.GetService<ICashFlowService>(ctx);
            try
            {
                // The SelectFlexItemResult object is passed through together with both filters.
                // The helper neither reads nor alters any of them.
                return service.GetFlexItemAmount(ctx, param, result, expandParam);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DynamicObjectCollection GetCurAmount(Context ctx, TAccountFilterParameter param, IndirectItemFilter expandParam)
        {
            ICashFlowService service = ServiceFactory.GetService<ICashFlowService>(ctx);
            try
            {
                return service.GetCurAmount(ctx, param, expandParam);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DynamicObjectCollection ShowIndiretItemAdjust(Context ctx, TAccountFilterParameter param)
        {
            ICashFlowService service = ServiceFactory.GetService<ICashFlowService>(ctx);
            try
            {
                // Only the primary filter is taken here. No IndirectItemFilter is passed, unlike
                // the neighbouring queries.
                return service.ShowIndiretItemAdjust(ctx, param);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static int SaveIndirectItemAdjust(Context ctx, DynamicObjectCollection items)
        {
            ICashFlowService service = ServiceFactory.GetService<ICashFlowService>(ctx);
            try
            {
                // The items collection is forwarded as given. The returned int is whatever the
                // service reports, and the helper neither counts nor checks anything.
                return service.SaveIndirectItemAdjust(ctx, items);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static void UpdatePLCashFlow(Context ctx, TAccountFilterParameter param)
        {
            ICashFlowService service = ServiceFactory.GetService<ICashFlowService>(ctx);
            try
            {
                // Like the other void methods, this one reports failure only by letting an
                // exception from the service propagate once the service has been closed.
                service.UpdatePLCashFlow(ctx, param);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static List<DynamicObjectCollection> GetSubItemAfterAccount(Context ctx, TAccountFilterParameter param, IndirectItemFilter expandParam, bool bIsAll = false)
        {
            ICashFlowService service = ServiceFactory.GetService<ICashFlowService>(ctx);
            try
            {
                // bIsAll defaults to false, so callers that omit it send false. The result is a
                // list of collections, returned without being flattened or checked for length.
                return service.GetSubItemAfterAccount(ctx, param, expandParam, bIsAll);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static List<DynamicObjectCollection> GetSubItemAfterOppAccount(Context ctx, TAccountFilterParameter param, IndirectItemFilter expandParam, bool bIsDetail = false)
        {
            ICashFlowService service = ServiceFactory.GetService<ICashFlowService>(ctx);
            try
            {
                // bIsDetail defaults to false here, although the same-named flag is required in
                // GetOppositeAccount. That difference matters when changing either signature.
                return service.GetSubItemAfterOppAccount(ctx, param, expandParam, bIsDetail);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static Dictionary<long, int> GetCashFlowItemAndType(Context ctx, long lCashFlowTblId)
        {
            ICashFlowService service = ServiceFactory.GetService<ICashFlowService>(ctx);
            try
            {
                // This lookup is keyed by a cash flow table id, while the next is keyed by an
                // account book id. Both return the service's Dictionary<long, int> without copying
                // it.
                return service.GetCashFlowItemAndType(ctx, lCashFlowTblId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static Dictionary<long, int> GetCashFlowItemAndTypeByBookId(Context ctx, long lAccountBookId)
        {
            ICashFlowService service = ServiceFactory.GetService<ICashFlowService>(ctx);
            try
            {
                return service.GetCashFlowItemAndTypeByBookId(ctx, lAccountBookId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        
        public static List<long> UnableEditCashFlowIfPostedOrAduit(Context ctx, TAccountFilterParameter filter)
        {
            ICashFlowService service = ServiceFactory.GetService<ICashFlowService>(ctx);
            try
            {
                // filter has the same TAccountFilterParameter type that other methods call param.
                // The list of ids it produces is returned without change.
                return service.UnableEditCashFlowIfPostedOrAduit(ctx, filter);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
