/*
 * Static forwarders for distributing accounts between accounting organizations. Each method opens
 * an IAccountDistributeService through ServiceFactory.GetService, passes ctx and its arguments
 * straight through, and closes the service in finally whether the call returns or throws. The read
 * methods (GetAccountOrg, GetAccount, GetDistributeAccount) return service data as is, and the
 * write methods return the service's IOperationResult or bool. Nothing is cached here, so every
 * call gets its own service instance and this class enforces no call order.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Core;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Util;
using Kingdee.BOS.Core.Permission.Objects;
using Kingdee.K3.FIN.GL.Common.BusinessEntity;
using Kingdee.K3.FIN.GL.Contracts;
using Kingdee.K3.FIN.GL.Common.Core;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    public static class AccountDistributeServiceHelper
    {
        /// <summary>
        /// 获取授权核算组织，其中包括核算组织自身
        /// </summary>
        /// <param name="lCurrentOrgId">当前核算组织Id</param>
        /// <param name="lstBaseDataTempTable">权限机制获得的过滤条件的基础表</param>
        /// <returns></returns>
        public static List<long> GetAccountOrg(Context ctx, long lCurrentOrgId, List<BaseDataTempTable> lstBaseDataTempTable)
        {
            IAccountDistributeService svr = ServiceFactory.GetService<IAccountDistributeService>(ctx);
            try
            {
                // lstBaseDataTempTable is forwarded without inspection, so a null or empty list
                // reaches the service unchanged.
                return svr.GetAccountOrg(ctx, lCurrentOrgId, lstBaseDataTempTable);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }
        /// <summary>
        /// 获取可分配的科目列表
        /// </summary>
        /// <param name="lcurrentAccTableId">当前核算体系Id</param>
        /// <param name="iDistType">分配大类：1、总账分配科目；2、管报分配科目。</param>
        /// <param name="bVerify">过滤条件：仅取可下级使用，非冻结，非原币核算的科目。默认为true</param>
        public static Dictionary<long, Dictionary<long, AccountDistributeObject>> GetAccount(Context ctx, long lcurrentAccTableId, int iDistType, bool bVerify = true)
        {
            IAccountDistributeService svr = ServiceFactory.GetService<IAccountDistributeService>(ctx);
            try
            {
                // bVerify is true when callers omit it, and iDistType is passed through without
                // checking that it is 1 or 2.
                return svr.GetAccount(ctx, lcurrentAccTableId, iDistType, bVerify);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }
        /// <summary>
        /// 获取科目分配数据
        /// </summary>
        public static Dictionary<long, DistributeObject> GetDistributeAccount(Context ctx, long currentAccTableId)
        {
            IAccountDistributeService svr = ServiceFactory.GetService<IAccountDistributeService>(ctx);
            try
            {
                // The long-keyed dictionary is returned exactly as the service produced it; this
                // helper neither copies nor filters it.
                return svr.GetDistributeAccount(ctx, currentAccTableId);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// 保存（分配科目）
        /// </summary>
        /// <param name="dctAccountAndOrg">科目及核算组织</param>
        /// <param name="lcurrentAcctlbId">当前科目表Id</param>
        /// <param name="lcurrentOrgId">当前组织ID</param>
        /// <param name="iDistType">分配类型：1、总账分配科目；2、管报分配科目</param>
        public static IOperationResult SaveDistributeData(Context ctx, Dictionary<string, AccountAndOrgObject> dctAccountAndOrg, long lcurrentAcctlbId, long lcurrentOrgId, int iDistType)
        {
            IAccountDistributeService svr = ServiceFactory.GetService<IAccountDistributeService>(ctx);
            try
            {
                // lcurrentAcctlbId comes before lcurrentOrgId here. Both are long, so swapping
                // them would still compile and would send the wrong ids.
                return svr.SaveDistributeData(ctx, dctAccountAndOrg, lcurrentAcctlbId, lcurrentOrgId, iDistType);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// 取消（分配科目）
        /// </summary>
        /// <param name="dctAccountAndOrg"></param>
        /// <param name="lcurrOrgId"></param>
        /// <param name="currentAccTableId"></param>
        /// <param name="iDistType">分配类型：1、总账分配科目；2、管报分配科目</param>
        /// <returns></returns>
        public static IOperationResult OperateCancelDistribute(Context ctx, Dictionary<string, AccountAndOrgObject> dctAccountAndOrg, long lcurrOrgId, long currentAccTableId, int iDistType)
        {
            IAccountDistributeService svr = ServiceFactory.GetService<IAccountDistributeService>(ctx);
            try
            {
                // Unlike SaveDistributeData, the org id (lcurrOrgId) comes before the table id
                // (currentAccTableId). A caller switching between save and cancel must reorder
                // these two longs.
                return svr.OperateCancelDistribute(ctx, dctAccountAndOrg, lcurrOrgId, currentAccTableId, iDistType);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// 科目修改保存（分配科目）
        /// </summary>
        /// <param name="lDistributeOrgid">分配核算组织ID</param>
        /// <param name="lUseOrgid">被分配核算组织ID</param>
        /// <param name="dctIsAddChildAndIsRedist">是否新增下级科目和是否重新分配</param>
        /// <param name="lcurrentAccTableId">当前科目Id</param>
        /// <param name="operateResult">operateResult</param>
        public static bool SaveAddChildAndIsRedist(Context ctx, long lDistributeOrgid, long lUseOrgid
            , Dictionary<long, IsAddChildAndIsRedistObject> dctIsAddChildAndIsRedist
            , long lcurrentAccTableId, OperateResultCollection operateResult, int iDistType)
        {
            IAccountDistributeService svr = ServiceFactory.GetService<IAccountDistributeService>(ctx);
            try
            {
                // operateResult is the caller's collection object and is passed on as is. This
                // wrapper adds no entries of its own and returns only the service's bool.
                return svr.SaveAddChildAndIsRedist(ctx, lDistributeOrgid, lUseOrgid, dctIsAddChildAndIsRedist, lcurrentAccTableId, operateResult, iDistType);
            }
            finally
            {
                // CloseService runs before the bool is returned, and also when the service throws.
                ServiceFactory.CloseService(svr);
            }
        }
    }
}
