/*
 * Thin static facade over IGLCommonService. Every method gets the service from ServiceFactory for
 * the given Context, calls the method of the same name with the same arguments, and closes the
 * service in a finally block before the result or exception leaves the method. The class has no
 * fields, so each call obtains and closes its own service reference. Some methods come as overload
 * pairs that differ only in extra arguments. StartVchNetworkCtlOnServer returns a
 * List<NetworkCtrlResult>, the same type CloseNetworkCtlOnServer takes back.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.NetworkCtrl;
using Kingdee.K3.FIN.GL.Contracts;
using Kingdee.K3.FIN.Core.Parameters;


namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    public class GLCommonServiceHelper
    {
        /// <summary>
        /// Returns the collection reference the service produces directly; no filtering happens
        /// here.
        /// </summary>
        public static DynamicObjectCollection GetCashFlowTableId(Context ctx)
        {
            IGLCommonService service = ServiceFactory.GetService<IGLCommonService>(ctx);
            try
            {
                return service.GetCashFlowTableId(ctx);
            }
            finally
            {
                // Because the close sits in finally, it runs after the return value is computed,
                // so the collection is still returned even though the service is closed by then.
                ServiceFactory.CloseService(service);
            }
        }

        public static DynamicObjectCollection GetAccountTableId(Context ctx)
        {
            IGLCommonService service = ServiceFactory.GetService<IGLCommonService>(ctx);
            try
            {
                return service.GetAccountTableId(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// This is a void call. If the service throws during the insert, the finally block still
        /// closes the service and the exception then reaches the caller, so callers see failures
        /// only as exceptions.
        /// </summary>
        public static void BulkInsert(Context ctx, System.Data.DataTable dt, string tableName)
        {
            IGLCommonService service = ServiceFactory.GetService<IGLCommonService>(ctx);
            try
            {
                service.BulkInsert(ctx, dt, tableName);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DynamicObjectCollection GetFlexItemProperty(Context ctx)
        {
            IGLCommonService service = ServiceFactory.GetService<IGLCommonService>(ctx);
            try
            {
                return service.GetFlexItemProperty(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Overload without an account id. The overload below adds accountId and forwards it along
        /// with the context.
        /// </summary>
        public static DynamicObjectCollection GetAccountFlexItemId(Context ctx)
        {
            IGLCommonService service = ServiceFactory.GetService<IGLCommonService>(ctx);
            try
            {
                return service.GetAccountFlexItemId(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DynamicObjectCollection GetAccountFlexItemId(Context ctx,long accountId)
        {
            IGLCommonService service = ServiceFactory.GetService<IGLCommonService>(ctx);
            try
            {
                return service.GetAccountFlexItemId(ctx,accountId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// SubSystemID defaults to FINBI and is forwarded explicitly, so a caller that omits it
        /// sends FINBI to the service.
        /// </summary>
        public static DynamicObjectCollection GetVchBillInfor(Context ctx, int acctTableID, long lBookID, string SubSystemID = "FINBI")
        {
            IGLCommonService service = ServiceFactory.GetService<IGLCommonService>(ctx);
            try
            {
                return service.GetVchBillInfor(ctx, acctTableID, lBookID, SubSystemID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Same as the overload above, plus lstSubSysFilter, which is passed through untouched;
        /// both overloads share the FINBI default. A call with only ctx, acctTableID and lBookID
        /// binds to the first overload, because this one requires the list argument.
        /// </summary>
        public static DynamicObjectCollection GetVchBillInfor(Context ctx, int acctTableID, long lBookID, List<string> lstSubSysFilter, string SubSystemID = "FINBI")
        {
            IGLCommonService service = ServiceFactory.GetService<IGLCommonService>(ctx);
            try
            {
                return service.GetVchBillInfor(ctx, acctTableID, lBookID, lstSubSysFilter, SubSystemID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static Dictionary<string, List<string>> GetAcctAndFlexs(Context ctx)
        {
            IGLCommonService service = ServiceFactory.GetService<IGLCommonService>(ctx);
            try
            {
                return service.GetAcctAndFlexs(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Full overload: netCtlType and isBreak are forwarded as given. The two-argument overload
        /// below does not pass them at all.
        /// </summary>
        public static List<NetworkCtrlResult> StartVchNetworkCtlOnServer(Context ctx, List<string> lstVch, string netCtlType, bool isBreak)
        {
            IGLCommonService service = ServiceFactory.GetService<IGLCommonService>(ctx);
            try
            {
                return service.StartVchNetworkCtlOnServer(ctx, lstVch, netCtlType, isBreak);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Forwards the number string strNum and the table id lActTblId; the bool comes straight
        /// from the service.
        /// </summary>
        public static bool AccountIsQty(Context ctx, string strNum, long lActTblId)
        {
            IGLCommonService service = ServiceFactory.GetService<IGLCommonService>(ctx);
            try
            {
                return service.AccountIsQty(ctx, strNum, lActTblId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Shorter overload that takes only the voucher list.
        /// </summary>
        public static List<NetworkCtrlResult> StartVchNetworkCtlOnServer(Context ctx, List<string> lstVch)
        {
            IGLCommonService service = ServiceFactory.GetService<IGLCommonService>(ctx);
            try
            {
                return service.StartVchNetworkCtlOnServer(ctx, lstVch);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Accepts the NetworkCtrlResult list produced by either StartVchNetworkCtlOnServer
        /// overload. The same finally pattern applies, so a failed close still releases this
        /// service before the exception propagates.
        /// </summary>
        public static void CloseNetworkCtlOnServer(Context ctx, List<NetworkCtrlResult> lstResult)
        {
            IGLCommonService service = ServiceFactory.GetService<IGLCommonService>(ctx);
            try
            {
                service.CloseNetworkCtlOnServer(ctx, lstResult);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Looks up one object by form id and primary key; the DynamicObject the service returns is
        /// handed back directly.
        /// </summary>
        public static DynamicObject LoadObject(Context ctx, string strFormId, long lPkId)
        {
            IGLCommonService service = ServiceFactory.GetService<IGLCommonService>(ctx);
            try
            {
                return service.LoadObject(ctx, strFormId, lPkId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DynamicObjectCollection GetVoucherBillInfor(Context ctx, int acctTableID)
        {
            IGLCommonService service = ServiceFactory.GetService<IGLCommonService>(ctx);
            try
            {
                return service.GetVoucherBillInfor(ctx, acctTableID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Forwards the book, year and period; the returned tuples are produced entirely by the
        /// service.
        /// </summary>
        public static List<Tuple<int, int>> GetFirstSixPeriods(Context ctx, long bookId, int year, int period)
        {
            IGLCommonService service = ServiceFactory.GetService<IGLCommonService>(ctx);
            try
            {
                return service.GetFirstSixPeriods(ctx, bookId, year, period);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The range is given as four separate ints in this order: minimum year, minimum period,
        /// maximum year, maximum period, matching the service signature. Swapping any of them still
        /// compiles because all four are int.
        /// </summary>
        public static DynamicObjectCollection GetAutoRate(Context ctx, long bookId
            , int minYear, int minPeriod, int maxYear, int maxPeriod)
        {
            IGLCommonService service = ServiceFactory.GetService<IGLCommonService>(ctx);
            try
            {
                return service.GetAutoRate(ctx, bookId, minYear, minPeriod, maxYear, maxPeriod);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Takes the same book and year/period range arguments, in the same order, as GetAutoRate.
        /// </summary>
        public static DynamicObjectCollection GetAccuracyRate(Context ctx, long bookId
            , int minYear, int minPeriod, int maxYear, int maxPeriod)
        {
            IGLCommonService service = ServiceFactory.GetService<IGLCommonService>(ctx);
            try
            {
                return service.GetAccuracyRate(ctx, bookId, minYear, minPeriod, maxYear, maxPeriod);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns the service's dictionary, with string keys and DateTime values, for the given
        /// book.
        /// </summary>
        public static Dictionary<string, DateTime> GetNextExeBuildVchTime(Context ctx, long bookId)
        {
            IGLCommonService service = ServiceFactory.GetService<IGLCommonService>(ctx);
            try
            {
                return service.GetNextExeBuildVchTime(ctx, bookId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static List<string> GetAllDistributeFlex(Context ctx)
        {
            IGLCommonService service = ServiceFactory.GetService<IGLCommonService>(ctx);
            try
            {
                return service.GetAllDistributeFlex(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Forwards lBookId; the list of long ids is the service's result, returned as is.
        /// </summary>
        public static List<long> GetAllContactAcct(Context ctx, long lBookId)
        {
            IGLCommonService service = ServiceFactory.GetService<IGLCommonService>(ctx);
            try
            {
                return service.GetAllContactAcct(ctx, lBookId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            
        }

        /// <summary>
        /// Returns the int array exactly as the service built it; its length and layout are decided
        /// by the service.
        /// </summary>
        public static int[] GetLastYearPeriod(Context ctx, long acctBookId, int currentYear, int currentPeriod)
        {
            IGLCommonService service = ServiceFactory.GetService<IGLCommonService>(ctx);
            try
            {
                return service.GetLastYearPeriod(ctx, acctBookId, currentYear, currentPeriod);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// This is a void call like BulkInsert, so errors surface only as exceptions, and they do
        /// so after the service has been closed.
        /// </summary>
        public static void BalanceRepair(Context ctx,VoucherPostParameters postParam)
        {
            IGLCommonService service = ServiceFactory.GetService<IGLCommonService>(ctx);
            try
            {
                service.BalanceRepair(ctx,postParam);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static List<System.Tuple<string, string>> GetFlexInfo(Context ctx)
        {
            IGLCommonService service = ServiceFactory.GetService<IGLCommonService>(ctx);
            try
            {
                return service.GetFlexInfo(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The dctBookAcct dictionary is forwarded as is, and a dictionary of the same type comes
        /// back from the service.
        /// </summary>
        public static Dictionary<string, List<string>> GetBookAcctFlex(Context ctx, Dictionary<string, List<string>> dctBookAcct)
        {
            IGLCommonService service = ServiceFactory.GetService<IGLCommonService>(ctx);
            try
            {
                return service.GetBookAcctFlex(ctx, dctBookAcct);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据分录得到核算项目组合
        /// </summary>
        public static Dictionary<long, DynamicObject> GetDetailIdByEntryId(Context ctx, List<long> lstEntryId) 
        {
            // The result is keyed by long and built by the service from the entry ids given in
            // lstEntryId.
            IGLCommonService service = ServiceFactory.GetService<IGLCommonService>(ctx);
            try
            {
                return service.GetDetailIdByEntryId(ctx, lstEntryId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Takes a list of account ids and returns the service's dictionary, in which each long key
        /// maps to a list of strings.
        /// </summary>
        public static Dictionary<long, List<string>> GetAcctFlexByAcctId(Context ctx, List<long> lstAcctId) 
        {
            IGLCommonService service = ServiceFactory.GetService<IGLCommonService>(ctx);
            try
            {
                return service.GetAcctFlexByAcctId(ctx, lstAcctId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
