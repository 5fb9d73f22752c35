/*
 * Forwards each account-checking request (required flex items for accounts, check results, scheme
 * names and entries, voucher lookups, unmatched records, temporary-table cleanup, saving results,
 * system parameters and account lookups) to an ICheckAccountService obtained from ServiceFactory
 * for the caller's context. Every method has the same shape: it requests the service, makes
 * exactly one call with its own arguments unchanged, and closes the service in a finally block, so
 * closing happens whether the call returns or throws. The methods keep no state, and no method
 * depends on another having been called first. Each call requests and releases its own service.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.Core.CheckAccount;
using Kingdee.K3.FIN.GL.Common.Core;
using Kingdee.K3.FIN.GL.Contracts;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
	//  核算项目查核 服务类的帮助类
	public  class CheckAccountServiceHelper
	{
		/// <summary>
		/// 根据会计科目ID集合,获取对应的过滤必录的核算项目
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="accountIds"></param>
		/// <returns></returns>
		public static DynamicObjectCollection GetFlexProperty(Context ctx, List<long> accountIds)
		{
			// The service is requested before the try block, so if GetService throws, CloseService
			// is never reached and the exception goes straight to the caller.
			ICheckAccountService service = ServiceFactory.GetService<ICheckAccountService>(ctx);
			try
			{
				// The accountIds list is passed by reference, with no copy, filtering, or null or
				// empty check in this helper; whatever the service returns, null included, is
				// returned as is.
				return service.GetFlexProperty(ctx, accountIds);
			}
			finally
			{
				// The return value is computed before this finally block runs, so the caller still
				// gets the result after the service is closed; if the call threw, the exception
				// propagates after closing.
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 根据核算项目表ID,获取对应的过滤必录的核算项目
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="accountTableID"></param>
		/// <returns></returns>
		public static DynamicObjectCollection GetFlexPropertyByAcctTableID(Context ctx, long accountTableID)
		{
			ICheckAccountService service = ServiceFactory.GetService<ICheckAccountService>(ctx);
			try
			{
				// Works like GetFlexProperty, but selects by one account-table id instead of a
				// list of account ids.
				return service.GetFlexPropertyByAcctTableID(ctx, accountTableID);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
		/// <summary>
		/// 获取核算格式表数据
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="checkSchemeFilterInfo"></param>
		public static CheckingAccountDataTable GetCheckAccountResult(Context ctx, CheckSchemeFilterInfo checkSchemeFilterInfo)
		{
			ICheckAccountService service = ServiceFactory.GetService<ICheckAccountService>(ctx);
			try
			{
				// The filter object is shared by reference with the service, so any change the
				// service makes to it is visible to the caller afterwards.
				return service.GetCheckAccountResult(ctx, checkSchemeFilterInfo);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 批量获取
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="checkSchemeFilterInfo"></param>
		/// <returns></returns>
		public static List<CheckingAccountDataTable> GetCheckAccountResultBatch(Context ctx, CheckSchemeFilterInfo checkSchemeFilterInfo)
		{
			ICheckAccountService service = ServiceFactory.GetService<ICheckAccountService>(ctx);
			try
			{
				// Takes the same filter type as GetCheckAccountResult, but returns a list of
				// result tables instead of one.
				return service.GetCheckAccountResultBatch(ctx, checkSchemeFilterInfo);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
		/// <summary>
		/// 根据ID查询方案名称
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="fID"></param>
		/// <returns></returns>
		public static string GetSchemeName(Context ctx, string fID)
		{
			ICheckAccountService service = ServiceFactory.GetService<ICheckAccountService>(ctx);
			try
			{
				// Here the scheme id is a string, while GetSchemeEntryInfo takes an int, so
				// callers holding one form must convert to the other.
				return service.GetSchemeName(ctx, fID);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 根据id集合查询方案名称
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="fids"></param>
		/// <returns></returns>
		public static DynamicObjectCollection GetSchemeNames(Context ctx, List<string> fids)
		{
			ICheckAccountService service = ServiceFactory.GetService<ICheckAccountService>(ctx);
			try
			{
				// Returns a row collection rather than one string per id, so callers pick names
				// out of the rows themselves.
				return service.GetSchemeNames(ctx, fids);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
		/// <summary>
		/// 查询凭证信息
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="bookID"></param>
		/// <param name="fids"></param>
		/// <returns></returns>
		public static DynamicObjectCollection GetVoucherBySourceBill(Context ctx, long bookID, List<string> fids)
		{
			ICheckAccountService service = ServiceFactory.GetService<ICheckAccountService>(ctx);
			try
			{
				// The lookup is scoped by bookID as well as the id list; both are forwarded
				// unchanged.
				return service.GetVoucherBySourceBill(ctx, bookID, fids);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 获取核算类查核当前执行状态
		/// </summary>
		/// <param name="ctx"></param>
		/// <returns></returns>
		public static Tuple<int, string> GetCheckingProgress(Context ctx)
		{
			ICheckAccountService service = ServiceFactory.GetService<ICheckAccountService>(ctx);
			try
			{
				// Only the context is passed, with no scheme or book argument, so the service
				// decides whose progress to report.
				return service.GetCheckingProgress(ctx);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

        /// <summary>
        /// 获取核算方案信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="bookID"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSchemeInfo(Context ctx,long bookID)
        {
            ICheckAccountService service = ServiceFactory.GetService<ICheckAccountService>(ctx);
            try
            {
                // Forwards the book id and returns the service's rows unchanged.
                return service.GetSchemeInfo(ctx, bookID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 统一方案查核获取凭证ID
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="checkSchemeFilterInfo"></param>
        /// <param name="billTempTable"></param>
        /// <returns></returns>
        public static List<int> GetVoucherIDFromResult(Context ctx, CheckSchemeFilterInfo checkSchemeFilterInfo, string billTempTable)
        {
            ICheckAccountService service = ServiceFactory.GetService<ICheckAccountService>(ctx);
            try
            {
                // billTempTable is only a name passed through; this helper neither creates nor
                // fills the table it names.
                return service.GetVoucherIDFromResult(ctx, checkSchemeFilterInfo, billTempTable);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 统一方案查核获取未匹配数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="checkSchemeFilterInfo"></param>
        public static List<int> GetUnMatchedVoucherIDs(Context ctx, CheckSchemeFilterInfo checkSchemeFilterInfo)
        {
            ICheckAccountService service = ServiceFactory.GetService<ICheckAccountService>(ctx);
            try
            {
                // Uses the same filter type as GetVoucherIDFromResult, but takes no table name.
                return service.GetUnMatchedVoucherIDs(ctx, checkSchemeFilterInfo);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
			/// <summary>
			/// 单据单号方案和单据分录单号单号方案查核, 获取未匹配单据和维度串记录的数量及内容
			/// </summary>
			/// <param name="ctx"></param>
			/// <param name="checkSchemeFilterInfo"></param>
			/// <param name="billNoTempTable"></param>
			/// <returns></returns>
        public static Tuple<int, string> GetUnMatchedBillAndBisVchsRecords(Context ctx, CheckSchemeFilterInfo checkSchemeFilterInfo, string billNoTempTable, Dictionary<string, string> EntryBillDataTables)
        {
            ICheckAccountService service = ServiceFactory.GetService<ICheckAccountService>(ctx);
            try
            {
                // Both the temporary table name and the EntryBillDataTables dictionary are
                // forwarded unchanged; the int and string of the returned tuple are not
                // interpreted here.
                return service.GetUnMatchedBillAndBisVchsRecords(ctx, checkSchemeFilterInfo, billNoTempTable, EntryBillDataTables);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 快速方案查核是否包含总账凭证方案
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="checkSchemeFilterInfo"></param>
        /// <returns></returns>
        public static bool IsContainGLVoucher(Context ctx, CheckSchemeFilterInfo checkSchemeFilterInfo)
        {
            ICheckAccountService service = ServiceFactory.GetService<ICheckAccountService>(ctx);
            try
            {
                // The boolean answer comes entirely from the service; nothing is cached between
                // calls.
                return service.IsContainGLVoucher(ctx, checkSchemeFilterInfo);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 快速方案查核获取总账
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="checkSchemeFilterInfo"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetGLVoucherSource(Context ctx, CheckSchemeFilterInfo checkSchemeFilterInfo)
        {
            ICheckAccountService service = ServiceFactory.GetService<ICheckAccountService>(ctx);
            try
            {
                // Same filter argument as IsContainGLVoucher; the two are separate service calls,
                // and each opens and closes its own service.
                return service.GetGLVoucherSource(ctx, checkSchemeFilterInfo);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 凭证分录账单单号不匹配方案查核
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="checkSchemeFilterInfo"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public static List<BussinessNo> CheckBillNoVoucher(Context ctx, CheckSchemeFilterInfo checkSchemeFilterInfo, string tableName)
        {
            ICheckAccountService service = ServiceFactory.GetService<ICheckAccountService>(ctx);
            try
            {
                // Has the same signature as CheckBillVoucherNoAccount; the two differ only in
                // which service method receives the filter and table name.
                return service.CheckBillNoVoucher(ctx, checkSchemeFilterInfo, tableName);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

			/// <summary>
			/// 账单单号凭证无分录方案查核 
			/// </summary>
			/// <param name="ctx"></param>
			/// <param name="checkSchemeFilterInfo"></param>
			/// <param name="tableName"></param>
			/// <returns></returns>
        public static List<BussinessNo> CheckBillVoucherNoAccount(Context ctx, CheckSchemeFilterInfo checkSchemeFilterInfo, string tableName)
        {
            ICheckAccountService service = ServiceFactory.GetService<ICheckAccountService>(ctx);
            try
            {
                // tableName is forwarded as given; this helper does no validation or quoting on
                // it.
                return service.CheckBillVoucherNoAccount(ctx, checkSchemeFilterInfo, tableName);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

			/// <summary>
			/// 统一方案查核删除临时表
			/// </summary>
			/// <param name="ctx"></param>
			/// <param name="tableNameList"></param>
        public static void DropTable(Context ctx, List<string> tableNameList)
        {
            ICheckAccountService service = ServiceFactory.GetService<ICheckAccountService>(ctx);
            try
            {
                // Returns nothing, so the only sign of failure is an exception, which reaches the
                // caller after CloseService has run.
                service.DropTable(ctx, tableNameList);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The id is an int here, unlike the string id taken by GetSchemeName.
        /// </summary>
        public static List<SchemeEntryInfo> GetSchemeEntryInfo(Context ctx, int fID)
        {
            ICheckAccountService service = ServiceFactory.GetService<ICheckAccountService>(ctx);
            try
            {
                // Returns the service's list directly, with no copy made.
                return service.GetSchemeEntryInfo(ctx, fID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 保存核算类方案查核结果
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="entityDataTable"></param>
        /// <param name="checkSchemeFilterInfo"></param>
        /// <returns></returns>
        public static bool SaveCheckAccountResult(Context ctx, DataTable entityDataTable, CheckSchemeFilterInfo checkSchemeFilterInfo)
        {
            ICheckAccountService service = ServiceFactory.GetService<ICheckAccountService>(ctx);
            try
            {
                // The DataTable is passed by reference together with the filter, and the service's
                // boolean is returned unchanged.
                return service.SaveCheckAccountResult(ctx, entityDataTable, checkSchemeFilterInfo);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 检查查核系统参数是否支持现金流量方案
        /// </summary>
        /// <param name="bookID"></param>
        /// <returns></returns>
        public static bool CheckSystemParam(Context ctx, long bookID)
        {
            ICheckAccountService service = ServiceFactory.GetService<ICheckAccountService>(ctx);
            try
            {
                // Forwards the book id along with the context; the helper adds no logic around the
                // boolean result.
                return service.CheckSystemParam(ctx, bookID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取被删除的会计科目id
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="accountIds"></param>
        /// <returns></returns>
        public static IEnumerable<string> GetDeletedAccountId(Context ctx, string accountIds)
        {
            ICheckAccountService service = ServiceFactory.GetService<ICheckAccountService>(ctx);
            try
            {
                // Unlike the list parameters elsewhere, accountIds is one string; its format is
                // not parsed here and goes to the service as given.
                return service.GetDeletedAccountId(ctx, accountIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据web账套系统Id获取科目ID
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstAcctIds"></param>
        /// <returns></returns>
        public static List<long> GetChildAcctByIds(Context ctx, List<int> lstAcctIds, long lAccTblId)
        {
            ICheckAccountService service = ServiceFactory.GetService<ICheckAccountService>(ctx);
            try
            {
                // Takes int ids and a long account-table id, and returns long ids, so callers work
                // with both widths.
                return service.GetChildAcctByIds(ctx, lstAcctIds, lAccTblId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据科目ID取得科目编码
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstAcctIds"></param>
        /// <returns></returns>
        public static Dictionary<int, string> GetAcctNumberById(Context ctx, List<int> lstAcctIds)
        {
            ICheckAccountService service = ServiceFactory.GetService<ICheckAccountService>(ctx);
            try
            {
                // Maps each int id to a string, as produced by the service.
                return service.GetAcctNumberById(ctx, lstAcctIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 核算类核方案查
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="strCheckService"></param>
        /// <param name="checkParam"></param>
        /// <returns></returns>
        public static Dictionary<string, List<object>> DoCheckAccountCheck(Context ctx, string strCheckService, CheckAccountCheckParam checkParam)
        {
            ICheckAccountService service = ServiceFactory.GetService<ICheckAccountService>(ctx);
            try
            {
                // ICheckAccountService is always obtained whatever strCheckService holds; the
                // string is forwarded as an ordinary argument.
                return service.DoCheckAccountCheck(ctx, strCheckService, checkParam);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
