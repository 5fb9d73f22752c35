/*
 * Forwards requests about splitting vouchers, summary queries, cash-flow saving and clearing, and
 * batch network control to an ITAccountSplitService obtained from ServiceFactory for the caller's
 * Context. Every method has the same shape: it gets a new service instance, passes its arguments
 * through unchanged, returns whatever the service returns and closes the instance in a finally
 * block. The class has no fields, so no state is shared between calls here, and any link between
 * calls such as Split and GetSplitProgress lies outside this class. In the types,
 * BeginBatchNetCtrl returns the List<NetworkCtrlResult> that BatchCommitNetCtrl accepts.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.NetworkCtrl;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.GL.Common.Core;
using Kingdee.K3.FIN.GL.Common.Core.TAccount;
using Kingdee.K3.FIN.GL.Contracts;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    /// <summary>
    /// 多维度分录整理服务帮助类
    /// </summary>
    public class TAccountSplitServiceHelper
    {
        /// <summary>
        ///   根据条件获取本次该拆分的凭证张数
        /// </summary>
        /// <param name="ctx">Session</param>
        /// <param name="filter">查询条件</param>
        /// <returns></returns>
        public static int GetSelectVoucherCount(Context ctx, TAccountFilterParameter filter)
        {
            // A new instance is requested on every call rather than cached. The same Context goes
            // both to the factory and on to the service method.
            ITAccountSplitService service = ServiceFactory.GetService<ITAccountSplitService>(ctx);
            try
            {
                // The count is returned as the service computed it, and no filter check happens
                // first. Because the return sits inside try, CloseService runs after the value is
                // obtained and before the caller receives it.
                return service.GetSelectVoucherCount(ctx, filter);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取需要再次拆分的凭证张数
        /// </summary>
        /// <param name="ctx">Session</param>
        /// <param name="filter">条件实体</param>
        /// <returns></returns>
        public static int GetNeedSplitVoucherCount(Context ctx, TAccountFilterParameter filter)
        {
            ITAccountSplitService service = ServiceFactory.GetService<ITAccountSplitService>(ctx);
            try
            {
                // If the service throws, the exception reaches the caller unchanged after the
                // finally block has closed the instance.
                return service.GetNeedSplitVoucherCount(ctx, filter);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 拆分
        /// </summary>
        /// <param name="ctx">Session</param>
        /// <param name="Filter">查询条件</param>
        public static void Split(Context ctx, TAccountFilterParameter Filter)
        {
            ITAccountSplitService service = ServiceFactory.GetService<ITAccountSplitService>(ctx);
            try
            {
                // Split returns nothing, so the caller learns its outcome only from an exception
                // or from later calls such as GetSplitProgress.
                service.Split(ctx, Filter);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        ///   暂停拆分
        /// </summary>
        /// <param name="ctx">Session</param>
        public static void StopSpilt(Context ctx)
        {
            ITAccountSplitService service = ServiceFactory.GetService<ITAccountSplitService>(ctx);
            try
            {
                // Only the Context is passed, with no filter. Anything this call acts on is chosen
                // by the service from the context alone.
                service.StopSpilt(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        ///  获取拆分进度
        /// </summary>
        /// <param name="ctx">Session</param>
        /// <returns>拆分进度</returns>
        public static Tuple<int, string> GetSplitProgress(Context ctx)
        {
            ITAccountSplitService service = ServiceFactory.GetService<ITAccountSplitService>(ctx);
            try
            {
                // The Tuple<int, string> is handed back as the service built it. Item1 and Item2
                // are neither read nor checked here.
                return service.GetSplitProgress(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取副科目列表（按科目分组）
        /// </summary>
        /// <param name="ctx">Session</param>
        /// <param name="para">查询条件</param>
        /// <returns>可用于下个界面的数据</returns>
        public static DynamicObjectCollection GetSummaryGroupByAccount(Context ctx, TAccountFilterParameter para)
        {
            ITAccountSplitService service = ServiceFactory.GetService<ITAccountSplitService>(ctx);
            try
            {
                // The collection is returned without copying, filtering or null checks.
                return service.GetSummaryGroupByAccount(ctx, para);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 按科目获取辅助核算列
        /// </summary>
        /// <param name="ctx">Session</param>
        /// <param name="filter">查询条件</param>
        /// <param name="rowData">科目的两个字段</param>
        /// <returns>可用于再下个界面的数据</returns>
        public static DynamicObjectCollection GetChildAccountData(Context ctx, TAccountFilterParameter filter, RowData rowData)
        {
            ITAccountSplitService service = ServiceFactory.GetService<ITAccountSplitService>(ctx);
            try
            {
                // rowData goes along with the filter unchanged. GetSummaryGroupByCurrency,
                // GetSummaryGroupByFlowItem, GetSummaryGroupByFlexItem and ClearItem take the same
                // filter and RowData pair.
                return service.GetChildAccountData(ctx, filter, rowData);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取科目汇总（按科目分组并且按币别加总）
        /// </summary>
        /// <param name="ctx">Session</param>
        /// <param name="filter">查询条件</param>
        /// <param name="rowData">科目的两个字段</param>
        /// <returns>最后界面的数据</returns>
        public static DynamicObjectCollection GetSummaryGroupByCurrency(Context ctx, TAccountFilterParameter filter, RowData rowData)
        {
            ITAccountSplitService service = ServiceFactory.GetService<ITAccountSplitService>(ctx);
            try
            {
                // Same arguments as GetChildAccountData, but a different service method is called.
                // The helper adds no grouping of its own.
                return service.GetSummaryGroupByCurrency(ctx, filter, rowData);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取要分配的数据（现金流量分类明细表）
        /// </summary>
        /// <param name="ctx">Session</param>
        /// <param name="filter">查询条件</param>
        /// <param name="rowData">科目的两个字段</param>
        /// <returns>传到下个界面的数据</returns>
        public static DynamicObjectCollection GetSummaryGroupByFlowItem(Context ctx, TAccountFilterParameter filter, RowData rowData)
        {
            ITAccountSplitService service = ServiceFactory.GetService<ITAccountSplitService>(ctx);
            try
            {
                // Needs a RowData for one account row. GetAllSummaryGroupByFlowItem is the variant
                // that takes only the filter.
                return service.GetSummaryGroupByFlowItem(ctx, filter, rowData);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取要分配的数据（现金流量分类明细表）
        /// </summary>
        /// <param name="ctx">Session</param>
        /// <param name="filter">查询条件</param>
        /// <returns></returns>
        public static List<DynamicObject> GetAllSummaryGroupByFlowItem(Context ctx, TAccountFilterParameter filter)
        {
            ITAccountSplitService service = ServiceFactory.GetService<ITAccountSplitService>(ctx);
            try
            {
                // Returns a List<DynamicObject> rather than a DynamicObjectCollection and takes no
                // RowData, unlike GetSummaryGroupByFlowItem.
                return service.GetAllSummaryGroupByFlowItem(ctx, filter);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取合计数据
        /// </summary>
        /// <param name="ctx">Session</param>
        /// <param name="filter">查询条件</param>
        /// <param name="rowData">科目的两个字段</param>
        /// <param name="flexPara"> 要查询的辅助核算的信息</param>
        /// <returns>传到下个界面的数据</returns>
        public static DynamicObjectCollection GetSummaryGroupByFlexItem(Context ctx, TAccountFilterParameter filter, RowData rowData, SelectFlexItemResult flexPara)
        {
            ITAccountSplitService service = ServiceFactory.GetService<ITAccountSplitService>(ctx);
            try
            {
                // Only this method takes a SelectFlexItemResult. It is forwarded as the fourth
                // argument, unchecked.
                return service.GetSummaryGroupByFlexItem(ctx, filter, rowData, flexPara);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 保存现金流量
        /// </summary>
        /// <param name="ctx">Session</param>
        /// <param name="filter">查询条件</param>
        /// <param name="rowDataList">科目的两个字段</param>
        public static void Save(Context ctx, TAccountFilterParameter filter, List<RowData> rowDataList)
        {
            // var resolves to ITAccountSplitService. The helper neither iterates nor checks
            // rowDataList for null or empty; it only forwards the list.
            var service = ServiceFactory.GetService<ITAccountSplitService>(ctx);
            try
            {
                service.Save(ctx, filter, rowDataList);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 清理现金流量
        /// </summary>
        /// <param name="ctx">Session</param>
        /// <param name="option">清理选项（规则）</param>
        public static void ClearSplitTable(Context ctx, ClearOption option)
        {
            ITAccountSplitService service = ServiceFactory.GetService<ITAccountSplitService>(ctx);
            try
            {
                // The ClearOption is passed through as given, so whatever rule it carries is
                // applied by the service and not interpreted here.
                service.ClearSplitTable(ctx, option);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据条件计算日期
        /// </summary>
        /// <param name="ctx">Session</param>
        /// <param name="para">查询条件</param>
        /// <returns>会计期间和日期</returns>
        public static Tuple<DateTime, DateTime> GetStartAndEndDate(Context ctx, TAccountFilterParameter para)
        {
            ITAccountSplitService service = ServiceFactory.GetService<ITAccountSplitService>(ctx);
            try
            {
                // The two DateTime values come back from the service unchanged; no date arithmetic
                // is done here.
                return service.GetStartAndEndDate(ctx, para);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 批量冻结
        /// </summary>
        public static List<NetworkCtrlResult> BeginBatchNetCtrl(Context ctx, TAccountFilterParameter filter)
        {
            ITAccountSplitService service = ServiceFactory.GetService<ITAccountSplitService>(ctx);
            try
            {
                // The instance is closed before this returns. The later BatchCommitNetCtrl call
                // therefore gets its own instance, and only the returned list carries over between
                // the two.
                return service.BeginBatchNetCtrl(ctx, filter);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 批量解冻
        /// </summary>
        public static void BatchCommitNetCtrl(Context ctx, List<NetworkCtrlResult> lstResult)
        {
            ITAccountSplitService service = ServiceFactory.GetService<ITAccountSplitService>(ctx);
            try
            {
                // Accepts the list produced by BeginBatchNetCtrl. The helper does not check that
                // the list came from there or that it is non-empty.
                service.BatchCommitNetCtrl(ctx, lstResult);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 清理科目相关数据
        /// </summary>
        public static void ClearItem(Context ctx, TAccountFilterParameter filter, RowData rowData)
        {
            ITAccountSplitService service = ServiceFactory.GetService<ITAccountSplitService>(ctx);
            try
            {
                // Same filter and RowData pair as the summary queries, but no result is returned,
                // so completion is signalled only by not throwing.
                service.ClearItem(ctx, filter, rowData);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取未进行现金流量分配的科目列表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetNoAllocateAccounts(Context ctx, TAccountFilterParameter filter)
        {
            ITAccountSplitService service = ServiceFactory.GetService<ITAccountSplitService>(ctx);
            try
            {
                // Result is passed back untouched; the helper adds no paging or ordering.
                return service.GetNoAllocateAccounts(ctx, filter);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取禁用的科目ID列表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lbookId"></param>
        /// <returns></returns>
        public static List<long> GetForbbidenAccountIds(Context ctx, long lbookId)
        {
            ITAccountSplitService service = ServiceFactory.GetService<ITAccountSplitService>(ctx);
            try
            {
                // Takes a long ID rather than a TAccountFilterParameter and returns a List<long>
                // from the service as is.
                return service.GetForbbidenAccountIds(ctx, lbookId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
