using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Util;
using Kingdee.K3.FIN.GL.Common.Core;
using Kingdee.K3.FIN.GL.Contracts;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
	/// <summary>
	/// 科目预算服务帮助类
	/// </summary>
	public static class AccountBudgetServiceHelper
	{
		/// <summary>
		/// 获取虚拟凭证表的信息
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="acctBookId"></param>
		/// <param name="acctBookName"></param>
		/// <param name="year"></param>
		/// <param name="beginPeriod"></param>
		/// <param name="endPeriod"></param>
		/// <returns></returns>
		public static DynamicObjectCollection GetVirtualPostTables(Context ctx, long acctBookId, string acctBookName, int year, int beginPeriod, int endPeriod)
		{
			// The service is resolved through the generic GetService<IAccountBudgetService> rather
			// than a dedicated factory method. The acquire, try and close pattern is the same.
			IAccountBudgetService service = ServiceFactory.GetService<IAccountBudgetService>(ctx);
			try
			{
				// acctBookName is forwarded together with acctBookId. The helper does not check
				// that the two refer to the same book.
				return service.GetVirtualPostTables(ctx, acctBookId, acctBookName, year, beginPeriod, endPeriod);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}



		/// <summary>
		/// 获取预算金额数据
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="acctBookId">账簿</param>
		/// <param name="year">年度</param>
		/// <param name="accountId">科目</param>
		/// <param name="currencyId">币别</param>
		/// <returns></returns>
		public static IOperationResult GetBudgetData(Context ctx, long acctBookId, int year, long accountId, long currencyId)
		{
			// The IOperationResult is returned as produced by the service. Callers must inspect it
			// for failure, because a failed lookup does not necessarily throw.
			IAccountBudgetService service = ServiceFactory.GetService<IAccountBudgetService>(ctx);
			try
			{
				return service.GetBudgetData(ctx, acctBookId, year, accountId, currencyId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 保存会计科目预算金额数据
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="acctBookId">核算账簿</param>
		/// <param name="year">年度</param>
		/// <param name="accountId">科目</param>
		/// <param name="currencyId">币别</param>
		/// <param name="stdCurrencyScale">标准币精度</param>
		/// <param name="stdCurrencyRoundType">标准币上舍入类型</param>
		/// <param name="data">预算金额</param>
		/// <returns></returns>
		public static IOperationResult SaveBudgetData(Context ctx, long acctBookId, int year, long accountId,
			long currencyId, int stdCurrencyScale, int stdCurrencyRoundType, List<DynamicObject> data)
		{
			// The scale and round-type arguments travel with the data list. The helper applies no
			// rounding itself, and the list is forwarded by reference.
			IAccountBudgetService service = ServiceFactory.GetService<IAccountBudgetService>(ctx);
			try
			{
				return service.SaveBudgetData(ctx, acctBookId, year, accountId, currencyId, stdCurrencyScale, stdCurrencyRoundType, data);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
	}
}
