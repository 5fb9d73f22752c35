/*
 * Forwards each initial-balance request to an IInitBalanceService obtained from ServiceFactory for
 * the caller's context and returns the service's result unchanged. Every method follows the same
 * three steps: get a new service instance, pass every argument through including ctx, and close
 * that instance in a finally block so it is released whether the call returns or throws. No
 * service instance or other state is kept between calls, so no method relies on another having run
 * first. Validation, reads, exports, imports and saves all follow this same pattern, and no logic
 * of their own sits in this layer.
 */
namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    using Kingdee.BOS;
    using Kingdee.BOS.Core.DynamicForm;
    using Kingdee.BOS.Core.Validation;
    using Kingdee.BOS.Orm.DataEntity;
    using Kingdee.K3.FIN.Core;
    using Kingdee.K3.FIN.Core.Object.GL;
    using Kingdee.K3.FIN.GL.Common.BusinessEntity;
    using Kingdee.K3.FIN.GL.Common.Core;
    using Kingdee.K3.FIN.GL.Contracts;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// Static and without fields, so concurrent callers share nothing here; each call opens and
    /// closes its own service instance.
    /// </summary>
    public static class InitBalanceServiceHelper
    {
        public static List<ValidationErrorInfo> CheckBookValid(Context ctx, IEnumerable<InitBalExportParameter> parameters)
        {
            // GetService runs before the try block, so if obtaining the service throws there is no
            // instance to close and CloseService is not reached; the same holds for every method
            // below.
            IInitBalanceService service = ServiceFactory.GetService<IInitBalanceService>(ctx);
            try
            {
                // The return expression is evaluated first, then the finally block closes the
                // service, then the value reaches the caller; an exception thrown by CloseService
                // would replace that result.
                return service.CheckBookValid(ctx, parameters);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The rows in dyCol and the book id are passed on as received; this helper neither
        /// inspects nor copies the collection, so whatever the returned IOperationResult reports is
        /// produced by the service.
        /// </summary>
        public static IOperationResult CheckInitBalanceFlexItemExistData(Context ctx, DynamicObjectCollection dyCol, long iBookId)
        {
            IInitBalanceService service = ServiceFactory.GetService<IInitBalanceService>(ctx);
            try
            {
                return service.CheckInitBalanceFlexItemExistData(ctx, dyCol, iBookId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Takes the same InitBalExportParameter sequence as CheckBookValid and returns the DataSet
        /// built by the service; the sequence is not enumerated here.
        /// </summary>
        public static DataSet ExportInitBalanceTemplate(Context ctx, IEnumerable<InitBalExportParameter> parameters)
        {
            IInitBalanceService service = ServiceFactory.GetService<IInitBalanceService>(ctx);
            try
            {
                return service.ExportInitBalanceTemplate(ctx, parameters);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The long returned by the service for acctId is handed back directly; this helper applies
        /// no default of its own.
        /// </summary>
        public static long GetAcctFlexItem(Context ctx, long acctId)
        {
            IInitBalanceService service = ServiceFactory.GetService<IInitBalanceService>(ctx);
            try
            {
                return service.GetAcctFlexItem(ctx, acctId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Only ctx reaches the service; no filter argument is passed, and the collection is
        /// returned as received.
        /// </summary>
        public static DynamicObjectCollection GetAllFlexItem(Context ctx)
        {
            IInitBalanceService service = ServiceFactory.GetService<IInitBalanceService>(ctx);
            try
            {
                return service.GetAllFlexItem(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The sequence is handed back after the service has been closed, so callers enumerate it
        /// with no service instance held by this helper.
        /// </summary>
        public static IEnumerable<AcctBookInfo> GetBookInfo(Context ctx, IEnumerable<long> bookIds)
        {
            IInitBalanceService service = ServiceFactory.GetService<IInitBalanceService>(ctx);
            try
            {
                return service.GetBookInfo(ctx, bookIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// dctParam maps string keys to long values; which keys are expected is not checked here.
        /// </summary>
        public static IOperationResult GetBalanceCheck(Context ctx, Dictionary<string, long> dctParam)
        {
            IInitBalanceService service = ServiceFactory.GetService<IInitBalanceService>(ctx);
            try
            {
                return service.GetBalanceCheck(ctx, dctParam);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// All seven arguments pass positionally in declared order; AcctBookID, CurrencyID and
        /// lAcctId are all long and year and period are both int, so swapping two of them when
        /// editing this call would still compile but send wrong values.
        /// </summary>
        public static IOperationResult GetInitBalanceData(Context ctx, long AcctBookID, long CurrencyID, long lAcctId, int year, int period, bool isBal)
        {
            IInitBalanceService service = ServiceFactory.GetService<IInitBalanceService>(ctx);
            try
            {
                return service.GetInitBalanceData(ctx, AcctBookID, CurrencyID, lAcctId, year, period, isBal);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Values are typed object, so any casts happen in the service; a wrong value type is not
        /// caught by this helper.
        /// </summary>
        public static DynamicObjectCollection GetInitBalanceFlexItem(Context ctx, Dictionary<string, object> dctParam)
        {
            IInitBalanceService service = ServiceFactory.GetService<IInitBalanceService>(ctx);
            try
            {
                return service.GetInitBalanceFlexItem(ctx, dctParam);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns the DataSet from the service as is; dctPara is forwarded without inspection.
        /// </summary>
        public static DataSet GetFlexItemExportData(Context ctx, Dictionary<string, object> dctPara)
        {
            IInitBalanceService service = ServiceFactory.GetService<IInitBalanceService>(ctx);
            try
            {
                return service.GetFlexItemExportData(ctx, dctPara);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Takes the same DynamicObjectCollection and book id argument types as the second
        /// GetFlexItemComboCount overload, which returns a count rather than the rows.
        /// </summary>
        public static DynamicObjectCollection GetFlexItemComboData(Context ctx, DynamicObjectCollection dyCol, long bookId)
        {
            IInitBalanceService service = ServiceFactory.GetService<IInitBalanceService>(ctx);
            try
            {
                return service.GetFlexItemComboData(ctx, dyCol, bookId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Three GetFlexItemComboCount overloads exist and the compiler picks one by argument
        /// types: (ctx, IList&lt;DetailGroup&gt;, long) binds here, (ctx, DynamicObjectCollection,
        /// long) binds to the next, and adding a bool selects the scheme-based one. A bare null as
        /// the second of three arguments matches both of the first two and will not compile without
        /// a cast.
        /// </summary>
        public static long GetFlexItemComboCount(Context ctx, IList<DetailGroup> lstDetailGroup, long bookId)
        {
            IInitBalanceService service = ServiceFactory.GetService<IInitBalanceService>(ctx);
            try
            {
                return service.GetFlexItemComboCount(ctx, lstDetailGroup, bookId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Same count request, driven by a DynamicObjectCollection instead of a list of detail
        /// groups.
        /// </summary>
        public static long GetFlexItemComboCount(Context ctx, DynamicObjectCollection dyCol, long bookId)
        {
            IInitBalanceService service = ServiceFactory.GetService<IInitBalanceService>(ctx);
            try
            {
                return service.GetFlexItemComboCount(ctx, dyCol, bookId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The long here is named lSchemeId rather than bookId, and isFromMultiBook is forwarded as
        /// given; for example (ctx, groups, 12L, true) reaches the service's four-argument
        /// overload.
        /// </summary>
        public static long GetFlexItemComboCount(Context ctx, IList<DetailGroup> lstDetailGroup, long lSchemeId, bool isFromMultiBook)
        {
            IInitBalanceService service = ServiceFactory.GetService<IInitBalanceService>(ctx);
            try
            {
                return service.GetFlexItemComboCount(ctx, lstDetailGroup, lSchemeId, isFromMultiBook);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// detailId arrives as a string, not a long, and is passed on without parsing.
        /// </summary>
        public static DynamicObjectCollection GetFlexItemBaseData(Context ctx, string detailId)
        {
            IInitBalanceService service = ServiceFactory.GetService<IInitBalanceService>(ctx);
            try
            {
                return service.GetFlexItemBaseData(ctx, detailId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The dictionary is not cached here, so each call obtains and closes a new service
        /// instance.
        /// </summary>
        public static Dictionary<int, string> GetFlexItemPropertyValueSource(Context ctx)
        {
            IInitBalanceService service = ServiceFactory.GetService<IInitBalanceService>(ctx);
            try
            {
                return service.GetFlexItemPropertyValueSource(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Like GetFlexItemPropertyValueSource this takes only ctx, but it returns string-to-string
        /// pairs.
        /// </summary>
        public static Dictionary<string, string> GetFlexPropertyInfo(Context ctx)
        {
            IInitBalanceService service = ServiceFactory.GetService<IInitBalanceService>(ctx);
            try
            {
                return service.GetFlexPropertyInfo(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// valuSource and ids reach the service unchanged; an empty or null ids array is not
        /// screened here.
        /// </summary>
        public static DynamicObjectCollection GetCustomFlexItem(Context ctx, string valuSource, string[] ids)
        {
            IInitBalanceService service = ServiceFactory.GetService<IInitBalanceService>(ctx);
            try
            {
                return service.GetCustomFlexItem(ctx, valuSource, ids);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// iCurrencyId is an int while the book, account and detail ids are long;
        /// SaveExchangeContractBalanceData takes these four keys in the same order together with a
        /// list of the same element type returned here.
        /// </summary>
        public static List<InitBalContractObject> GetInitBalContractObject(Context ctx, long BookId, long AccountId, int iCurrencyId, long DetailId)
        {
            IInitBalanceService service = ServiceFactory.GetService<IInitBalanceService>(ctx);
            try
            {
                return service.GetInitBalContractObject(ctx, BookId, AccountId, iCurrencyId, DetailId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The book is identified by its number string rather than by its id.
        /// </summary>
        public static Dictionary<string, string> GetTemplateMustInputColNames(Context ctx, string acctBookNumber)
        {
            IInitBalanceService service = ServiceFactory.GetService<IInitBalanceService>(ctx);
            try
            {
                return service.GetTemplateMustInputColNames(ctx, acctBookNumber);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Only the name of a table is passed; this helper neither creates nor reads that table.
        /// </summary>
        public static IOperationResult ImportBizVchInitAmount(Context ctx, string strMakeBizVchTempTable)
        {
            IInitBalanceService service = ServiceFactory.GetService<IInitBalanceService>(ctx);
            try
            {
                return service.ImportBizVchInitAmount(ctx, strMakeBizVchTempTable);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The four lists are forwarded as separate arguments; no count or index pairing between
        /// them is checked here.
        /// </summary>
        public static IOperationResult ImportExcelData(Context ctx, List<DataSet> dsList, List<string> bookNumbers, List<string> currencyNumbers, List<string> acctNumbers)
        {
            IInitBalanceService service = ServiceFactory.GetService<IInitBalanceService>(ctx);
            try
            {
                return service.ImportExcelData(ctx, dsList, bookNumbers, currencyNumbers, acctNumbers);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The DataTable and parameter dictionary are passed by reference without copying.
        /// </summary>
        public static IOperationResult ImportFlexInitBalance(Context ctx, DataTable dtBal, Dictionary<string, object> dctPara)
        {
            IInitBalanceService service = ServiceFactory.GetService<IInitBalanceService>(ctx);
            try
            {
                return service.ImportFlexInitBalance(ctx, dtBal, dctPara);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// dyList is handed over as the same List instance the caller holds.
        /// </summary>
        public static IOperationResult SaveInitBalance(Context ctx, Dictionary<string, object> dctParam, List<DynamicObject> dyList)
        {
            IInitBalanceService service = ServiceFactory.GetService<IInitBalanceService>(ctx);
            try
            {
                return service.SaveInitBalance(ctx, dctParam, dyList);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// dctInitBalContractObject maps string keys to lists of InitBalContractObject, the element
        /// type GetInitBalContractObject returns.
        /// </summary>
        public static IOperationResult SaveInitBalanceFlexItem(Context ctx, Dictionary<string, object> dctParam, List<DynamicObject> dyList, Dictionary<string, List<InitBalContractObject>> dctInitBalContractObject)
        {
            IInitBalanceService service = ServiceFactory.GetService<IInitBalanceService>(ctx);
            try
            {
                return service.SaveInitBalanceFlexItem(ctx, dctParam, dyList, dctInitBalContractObject);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// dRate is a decimal forwarded as given, with no rounding or range check here.
        /// </summary>
        public static IOperationResult SaveIntiBalExchangeRate(Context ctx, long BookId, long CurrencyId, decimal dRate)
        {
            IInitBalanceService service = ServiceFactory.GetService<IInitBalanceService>(ctx);
            try
            {
                return service.SaveIntiBalExchangeRate(ctx, BookId, CurrencyId, dRate);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static IOperationResult SaveExchangeContractBalanceData(Context ctx, long BookId, long AccountId, int iCurrencyId, long DetailId, List<InitBalContractObject> lstInitBalContractObject)
        {
            IInitBalanceService service = ServiceFactory.GetService<IInitBalanceService>(ctx);
            try
            {
                return service.SaveExchangeContractBalanceData(ctx, BookId, AccountId, iCurrencyId, DetailId, lstInitBalContractObject);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
