/*
 * Static pass-throughs from client code to the account-balance service. Each method asks
 * ServiceFactory for an IAccountBalanceService bound to ctx, forwards its arguments unchanged, and
 * hands the instance to ServiceFactory.CloseService in a finally block. No state is kept between
 * calls, so the methods can be called in any order. RefreshAccountBalance and
 * GetRefreshSplitProgress are separate calls, each with its own service instance.
 */
using System;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.GL.Contracts;
using Kingdee.K3.FIN.GL.Common.BusinessEntity;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    /// <summary>
    /// Declared as a non-static class, but every member is static and there are no fields, so
    /// callers use it only through the type name.
    /// </summary>
    public class AccountBalanceServiceHelper
    {
        /// <summary>
        /// 获取会计科目表的最大级次
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        /// <param name="acctTbl">会计科目表id</param>
        /// <param name="startAccount">科目起始范围</param>
        /// <param name="endAccount">科目结束范围</param>
        /// <returns></returns>
        public static int GetMaxAccountLevel(Context ctx, string acctTbl, string startAccount, string endAccount, string acctNumber = "")
        {
            // The service is obtained outside the try, so if GetAccountBalanceService throws there
            // is no instance and CloseService is never reached.
            IAccountBalanceService accountBalanceService = ServiceFactory.GetAccountBalanceService(ctx);
            try
            {
                // acctNumber is optional and its default is forwarded as is; no check that
                // startAccount precedes endAccount happens at this layer.
                return accountBalanceService.GetMaxAccountLevel(ctx, acctTbl, startAccount, endAccount, acctNumber);
            }
            finally
            {
                // Runs after the return value has been computed and before it reaches the caller.
                // It also runs when the service call throws, and the exception then continues
                // upward.
                ServiceFactory.CloseService(accountBalanceService);
            }
        }

        /// <summary>
        /// 帐簿期间总数
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="accountBook"></param>
        /// <param name="year"></param>
        /// <returns></returns>
        public static int GePeriodCount(Context ctx, string accountBook, string year)
        {
            IAccountBalanceService accountBalanceService = ServiceFactory.GetAccountBalanceService(ctx);
            try
            {
                return accountBalanceService.GePeriodCount(ctx, accountBook, year);
            }
            finally
            {
                ServiceFactory.CloseService(accountBalanceService);
            }
        }

        /// <summary>
        /// 刷新账簿余额
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="accountBook"></param>
        public static void RefreshAccountBalance(Context ctx, string accountBook, string strType)
        {
            IAccountBalanceService accountBalanceService = ServiceFactory.GetAccountBalanceService(ctx);
            try
            {
                // Returns nothing, so a failed refresh shows up to the caller only as an exception
                // from this call.
                accountBalanceService.RefreshAccountBalance(ctx, accountBook, strType);
            }
            finally
            {
                ServiceFactory.CloseService(accountBalanceService);
            }
        }

        /// <summary>
        /// 获取刷新组织余额表的分批进度
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static Tuple<int, string> GetRefreshSplitProgress(Context ctx)
        {
            IAccountBalanceService accountBalanceService = ServiceFactory.GetAccountBalanceService(ctx);
            try
            {
                // Takes only ctx, with no account book or type. The Tuple is read through a fresh
                // service instance, separate from the one RefreshAccountBalance used.
                return accountBalanceService.GetRefreshSplitProgress(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(accountBalanceService);
            }
        }

        /// <summary>
        /// 获取凭证余额
        /// </summary>
        /// <param name="voucherBalanceObject"></param>
        /// <returns></returns>
        public static VoucherBalanceResultObject GetAccountBalance(Context ctx, VoucherBalanceObject voucherBalanceObject)
        {
            IAccountBalanceService accountBalanceService = ServiceFactory.GetAccountBalanceService(ctx);
            try
            {
                // voucherBalanceObject is forwarded untouched, and the VoucherBalanceResultObject
                // is returned exactly as the service built it.
                return accountBalanceService.GetAccountBalance(ctx, voucherBalanceObject);
            }
            finally
            {
                ServiceFactory.CloseService(accountBalanceService);
            }
        }
    }
}
