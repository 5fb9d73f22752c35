/*
 * Passes organisation id lists to an IChangeOrgService, which is opened from ServiceFactory for
 * each call and closed in a finally block, so it is released even when a query throws. All three
 * queries take the same orgIdList and return the service's DynamicObjectCollection unchanged. The
 * helper does no filtering, deduplication or empty-list handling of its own.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.GL.Contracts;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    /// <summary>
    /// 业务组织变更服务帮助类
    /// </summary>
    public class ChangeOrgServiceHelper
    {
        /// <summary>
        /// 获取组织下有效账簿集合
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="orgIdList">组织ID集合</param>
        /// <returns>账簿（非启用状态）集合集合</returns>
        public static DynamicObjectCollection GetOrgHasValidAccountBook(Context ctx, List<Int64> orgIdList)
        {
            IChangeOrgService service = ServiceFactory.GetService<IChangeOrgService>(ctx);
            try
            {
                // The list is passed as the same object, so an empty list or one holding
                // duplicates reaches the service exactly as the caller built it.
                return service.GetOrgHasValidAccountBook(ctx, orgIdList);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 账簿是否有凭证
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="orgIdList">组织ID集合</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetOrgHasUnPostVoucher(Context ctx, List<Int64> orgIdList)
        {
            IChangeOrgService service = ServiceFactory.GetService<IChangeOrgService>(ctx);
            try
            {
                // The result is returned unchanged, and the helper draws no yes or no conclusion
                // from it.
                return service.GetOrgHasUnPostVoucher(ctx, orgIdList);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// 获取组织 有效账簿&凭证&期初余额发生的情况 
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="orgIdList">组织id</param>
        /// <returns>FOrgId 组织id， FInitOpt 期初余额是否有数据（1有、0无），FVoucherOpt 凭证是否有数据（1有、0无）</returns>
        public static DynamicObjectCollection GetOrgVoucherAndBalanceData(Context ctx, List<Int64> orgIdList)
        {
            IChangeOrgService service = ServiceFactory.GetService<IChangeOrgService>(ctx);
            try
            {
                // The column meanings described above are set by the service's query, not here.
                return service.GetOrgVoucherAndBalanceData(ctx, orgIdList);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
