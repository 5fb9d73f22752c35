/*
 * Gives callers static access to voucher list queries and checks in IVoucherListService. These
 * cover report and sort data, account ids for entries, single-entry lookup, the quantity check,
 * item validation and source bill keys. Each method gets the service from ServiceFactory with the
 * caller's Context and forwards the arguments unchanged. It closes the service in a finally block,
 * so the service is released whether the call returns or throws. No state is kept between calls.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.GL.Contracts;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    
    /// <summary>
    /// 凭证列表分账簿功能的服务
    /// </summary>
    public static class VoucherListServiceHelper
    {
        /// <summary>
        /// 获取凭证报表
        /// </summary>  
        /// <param name="ctx">上下文</param>
        /// <param name="dctPara">外围参数</param>
        /// <returns>报表结果</returns>
        public static DynamicObjectCollection GetVoucherReport(Context ctx, Dictionary<string, string> dctPara)
        {
            IVoucherListService voucherListService = ServiceFactory.GetService<IVoucherListService>(ctx);
            try
            {
                // dctPara here is a string-to-string Dictionary, while GetVoucherSort below takes
                // string-to-object, so callers must build the matching type.
                return voucherListService.GetVoucherReport(ctx, dctPara);
            }
            finally
            {
                ServiceFactory.CloseService(voucherListService);
            }
        }

        /// <summary>
        /// 凭证合并参数获取
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="dctPara">参数</param>
        /// <returns>合并结果</returns>
        public static DynamicObjectCollection GetVoucherSort(Context ctx, Dictionary<string, object> dctPara)
        {
            IVoucherListService voucherListService = ServiceFactory.GetService<IVoucherListService>(ctx);
            try
            {
                // The string-to-object dictionary is forwarded as is; the service sets its
                // expected keys, and none are checked here.
                return voucherListService.GetVoucherSort(ctx, dctPara);
            }
            finally
            {
                ServiceFactory.CloseService(voucherListService);
            }
        }
        /// <summary>
        /// 获取核算项目表中，对用的核算项目类型
        /// </summary>
        /// <param name="voucherEntryId">核算项目内码</param>
        /// <param name="ctx">上下文</param>
        /// <returns>科目内码集合</returns>
        public static List<string> GetAccountId(Context ctx, List<string> voucherEntryId)
        {
            IVoucherListService voucherListService = ServiceFactory.GetService<IVoucherListService>(ctx);
            try
            {
                // A list of string ids goes in and a list of strings comes back from the service;
                // the input list is passed by reference, with no null or empty handling here.
                return voucherListService.GetAccountId(ctx, voucherEntryId);
            }
            finally
            {
                ServiceFactory.CloseService(voucherListService);
            }
        }
        /// <summary>
        /// 凭证分录查询
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="VchEntryId">凭证分录内码</param>
        /// <returns>分录</returns>
        public static DynamicObject GetVchEntryInfo(Context ctx, long VchEntryId)
        {
            IVoucherListService voucherListService = ServiceFactory.GetService<IVoucherListService>(ctx);
            try
            {
                // Looks up one entry by its long id and passes the service's DynamicObject
                // straight back.
                return voucherListService.GetVchEntryInfo(ctx, VchEntryId);
            }
            finally
            {
                ServiceFactory.CloseService(voucherListService);
            }
        }
        /// <summary>
        /// 检查是否启用数量核算
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="accountID">科目ID</param>
        /// <returns>是否启用数量核算</returns>
        public static bool CheckAccountIsStartQty(Context ctx,int accountID)
        {
            IVoucherListService voucherListService = ServiceFactory.GetService<IVoucherListService>(ctx);
            try
            {
                // accountID is an int here rather than the long used for other ids in this file,
                // so a caller holding a long id must narrow it first.
                return voucherListService.CheckAccountIsStartQty(ctx,accountID);
            }
            finally
            {
                ServiceFactory.CloseService(voucherListService);
            }
        }

        /// <summary>
        /// 获取凭证ID
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <returns>凭证ID</returns>
        public static long GetUnPostVoucherIDForTest(Context ctx)
        {
            IVoucherListService voucherListService = ServiceFactory.GetService<IVoucherListService>(ctx);
            try
            {
                // Takes only the Context and returns the service's long unchanged.
                return voucherListService.GetUnPostVoucherIDForTest(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(voucherListService);
            }
        }

        /// <summary>
        /// bookID, year and period are optional and default to 0; callers that omit them send those
        /// zeros to the service, which alone decides what they mean.
        /// </summary>
        public static OperateResultCollection ValidateItems(Context ctx, string[] vchid, long bookID = 0, int year = 0, int period = 0)
        {
            IVoucherListService voucherListService = ServiceFactory.GetService<IVoucherListService>(ctx);
            try
            {
                return voucherListService.ValidateItems(ctx, vchid, bookID, year, period);
            }
            finally
            {
                ServiceFactory.CloseService(voucherListService);
            }
        }

        /// <summary>
        /// 获取凭证分录上关联的单据的关联key以及单据内码
        /// </summary>
        public static Dictionary<long, List<string>> GetSourceBillKeyAndIdByVoucherIds(Context ctx,
            List<long> lstVoucherId)
        {
            IVoucherListService voucherListService = ServiceFactory.GetService<IVoucherListService>(ctx);
            try
            {
                // The result maps voucher ids to lists of strings as the service builds them; this
                // helper only forwards lstVoucherId and returns the dictionary.
                return voucherListService.GetSourceBillKeyAndIdByVoucherIds(ctx, lstVoucherId);
            }
            finally
            {
                ServiceFactory.CloseService(voucherListService);
            }
        }
    }
}
