/*
 * Gives callers static, one-call access to IInitAccountService for account lists, dimension lists,
 * currency, unit-conversion and book information, and for importing opening balances. Each method
 * asks ServiceFactory for the service under the caller's Context, forwards its arguments unchanged
 * to the method of the same name, and closes the service in a finally block. No state is kept
 * between calls, so the methods can be used in any order. Results and exceptions from the service
 * reach the caller as they are.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata.FormElement;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Util;
using Kingdee.BOS.Core.SqlBuilder;
using Kingdee.BOS.Core.Report;
using Kingdee.BOS.Log;
using Kingdee.K3.FIN.GL.Contracts;
using Kingdee.K3.FIN.GL.Common.Core;
using Kingdee.K3.FIN.Core;
using System.Data;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Resource;
using Kingdee.BOS.Core.InputOutput;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    /// <summary>
    /// 科目期初服务类
    /// </summary>
    public class InitAccountServiceHelper
    {
        /// <summary>
        /// 获取核算项目集合
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="AccountID"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetFlexLst(Context ctx, long AccountID)
        {
            // The service is requested for each call rather than cached in a field, so every
            // public method here pairs GetService with CloseService.
            var initaccount = ServiceFactory.GetService<IInitAccountService>(ctx);
            try
            {
                // The return expression is evaluated before the finally block runs, so the
                // collection is already in hand when the service is closed.
                return initaccount.GetFlexLst(ctx, AccountID);
            }
            finally
            {
                // Runs whether the call returns or throws, so a failing query still releases the
                // service and the exception then propagates unchanged.
                ServiceFactory.CloseService(initaccount);
            }
        }
        /// <summary>
        /// 获取科目集合
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="BookAccTblID"></param>
        /// <param name="CurrencyID"></param>
        /// <param name="BookID"></param>
        /// <param name="IsData"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetAccountLst(Context ctx, long BookAccTblID, long CurrencyID, long BookID, bool IsData = false)
        {
            var initaccount = ServiceFactory.GetService<IInitAccountService>(ctx);
            try
            {
                // IsData is optional and defaults to false, so callers that pass only four
                // arguments forward false to the service.
                return initaccount.GetAccountLst(ctx, BookAccTblID, CurrencyID, BookID, IsData);
            }
            finally
            {
                ServiceFactory.CloseService(initaccount);
            }
        }
        /// <summary>
        /// 获取录入科目集合
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="BookID"></param>
        /// <param name="CurrencyID"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetDataAllAcctFlex(Context ctx, long BookID, long CurrencyID)
        {
            var initaccount = ServiceFactory.GetService<IInitAccountService>(ctx);
            try
            {
                return initaccount.GetDataAllAcctFlex(ctx, BookID, CurrencyID);
            }
            finally
            {
                ServiceFactory.CloseService(initaccount);
            }
        }
        /// <summary>
        /// 获取币别相关信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="CurrencyID"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetCurrencyInfo(Context ctx, long CurrencyID)
        {
            var initaccount = ServiceFactory.GetService<IInitAccountService>(ctx);
            try
            {
                // No null or zero check is made on CurrencyID here; any such case is left to the
                // service.
                return initaccount.GetCurrencyInfo(ctx, CurrencyID);
            }
            finally
            {
                ServiceFactory.CloseService(initaccount);
            }
        }
        /// <summary>
        /// 获取科目计量单位换算信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetUnitConvertInfor(Context ctx)
        {
            var initaccount = ServiceFactory.GetService<IInitAccountService>(ctx);
            try
            {
                // Takes only the Context, so the result depends on nothing but the caller's
                // session.
                return initaccount.GetUnitConvertInfor(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(initaccount);
            }
        }

        /// <summary>
        /// 获取账簿期间信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="BookID"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetBookLstInfo(Context ctx, long BookID)
        {
            var initaccount = ServiceFactory.GetService<IInitAccountService>(ctx);
            try
            {
                // BookID is forwarded as given, with no validation before the call.
                return initaccount.GetBookLstInfo(ctx, BookID);
            }
            finally
            {
                ServiceFactory.CloseService(initaccount);
            }
        }
        /// <summary>
        ///  导入期初余额
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="parameter"></param>
        /// <param name="BookID"></param>
        /// <param name="CurrencyID"></param>
        /// <returns></returns>
        public static OperateResultCollection ImportData(Context ctx, InputOutputParameter parameter, long BookID, long CurrencyID)
        {
            var initaccount = ServiceFactory.GetService<IInitAccountService>(ctx);
            try
            {
                // The OperateResultCollection built by the service is returned as is; this helper
                // neither inspects nor merges its entries.
                return initaccount.ImportData(ctx, parameter, BookID, CurrencyID);
            }
            finally
            {
                ServiceFactory.CloseService(initaccount);
            }
        }
      
        /// <summary>
        /// dyUnitInfor has the same collection type that GetUnitConvertInfor returns, so that
        /// result can be supplied here together with the DataTable to import.
        /// </summary>
        public static OperateResultCollection ImportDataByOne(Context ctx, DynamicObjectCollection dyUnitInfor, DataTable dt, long BookID, long CurrencyID)
        {
            var initaccount = ServiceFactory.GetService<IInitAccountService>(ctx);
            try
            {
                return initaccount.ImportDataByOne(ctx, dyUnitInfor, dt, BookID, CurrencyID);
            }
            finally
            {
                ServiceFactory.CloseService(initaccount);
            }
        }
        public static void AcctDeleteNetControl(Context ctx,string FPKID)
        {
            var initaccount = ServiceFactory.GetService<IInitAccountService>(ctx);
            try
            {
                // The method returns nothing, so an exception from the service is the only sign of
                // failure; it passes through after the finally block closes the service.
                initaccount.AcctDeleteNetControl(ctx, FPKID);
            }
            finally
            {
                ServiceFactory.CloseService(initaccount);
            }
        }
        /// <summary>
        /// BookID is a string here, unlike the long BookID taken by the other methods, so a caller
        /// holding a numeric id must convert it first; the string produced by the service is
        /// returned unchanged.
        /// </summary>
        public static string  AcctInsertNetControl(Context ctx, string BookID,string BookName ,string FPKID)
        {
            var initaccount = ServiceFactory.GetService<IInitAccountService>(ctx);
            try
            {
                return initaccount.AcctInsertNetControl(ctx, BookID, BookName, FPKID);
            }
            finally
            {
                ServiceFactory.CloseService(initaccount);
            }
        }
    }
}
