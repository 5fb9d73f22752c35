/*
 * Two forwarders to ICashFlowItemPreSetService. Save stores the given rows, and
 * GetCashFlowTableIdByAccountTable maps an account table id to a cash-flow table id. Each uses its
 * own service instance, closed in finally.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.GL.Contracts;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    public class CashFlowItemPreSetServiceHelper
    {
        /// <summary>
        /// 保存现金流量项目科目取值序时簿
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        /// <param name="rows"></param>
        public static void Save(Context ctx, DynamicObjectCollection rows)
        {
            ICashFlowItemPreSetService svr = ServiceFactory.GetService<ICashFlowItemPreSetService>(ctx);
            try
            {
                // rows is forwarded as the same collection. Save returns nothing, so problems
                // reach the caller only as exceptions.
                svr.Save(ctx, rows);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// 通过科目表ID获取对应的现金流量表ID, 由科目表自动判断是什么会计准则
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        /// <param name="tableId">科目表ID</param>
        /// <returns></returns>
        public static long GetCashFlowTableIdByAccountTable(Context ctx, long tableId)
        {
            ICashFlowItemPreSetService svr = ServiceFactory.GetService<ICashFlowItemPreSetService>(ctx);
            try
            {
                // The returned long comes straight from the service, with no check added here.
                return svr.GetCashFlowTableIdByAccountTable(ctx, tableId);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }
    }
}
