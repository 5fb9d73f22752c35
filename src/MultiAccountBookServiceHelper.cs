/*
 * Static pass-through wrappers that let client code reach the multi-account-book services through
 * ServiceFactory. Every method gets a service proxy for the given Context, forwards its arguments
 * unchanged and closes the proxy in a finally block, so the proxy is released whether the call
 * returns or throws. Most methods use IMultiAccountBook, while the two flex-summary methods use
 * IMulAcctBookFlexSummary from a dedicated factory method. The class keeps no state between calls,
 * so the methods can be called in any order, and each one opens and closes its own proxy.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.BusinessEntity.FlexService;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.GL.Common.BusinessEntity;
using Kingdee.K3.FIN.GL.Common.Core;
using Kingdee.K3.FIN.GL.Contracts;
namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    public static class MultiAccountBookServiceHelper
    {
        /// <summary>
        /// Returns the service's list for the scheme and node, where each entry holds three
        /// integers and two dates. The value is computed inside try, and the finally closes the
        /// proxy after that value exists but before control reaches the caller.
        /// </summary>
        public static List<Tuple<int, int, int, DateTime, DateTime>> GetSchemaBooksPeriodList(Context ctx, int schemaId, int nodeId)
        {
			IMultiAccountBook service = ServiceFactory.GetService<IMultiAccountBook>(ctx);
            try
            {
                return service.GetSchemaBooksPeriodList(ctx, schemaId, nodeId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// Makes the same call but passes bIsContainAdjustPeriod through, so the caller decides the
        /// flag; the three-argument overload leaves that choice to the service.
        /// </summary>
        public static List<Tuple<int, int, int, DateTime, DateTime>> GetSchemaBooksPeriodList(Context ctx, int schemaId, int nodeId,bool bIsContainAdjustPeriod)
		{
            IMultiAccountBook service = ServiceFactory.GetService<IMultiAccountBook>(ctx);
			try
			{
                return service.GetSchemaBooksPeriodList(ctx, schemaId, nodeId, bIsContainAdjustPeriod);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
        /// <summary>
        /// Builds nothing locally: the TreeNode list comes straight from the service, and strFormId
        /// is forwarded unchanged with the scheme and node ids.
        /// </summary>
        public static List<TreeNode> GetSchemaNodeTree(Context ctx, int schemaId, int nodeId,string strFormId)
        {
			IMultiAccountBook service = ServiceFactory.GetService<IMultiAccountBook>(ctx);
            try
            {
                return service.GetSchemaNodeTree(ctx, schemaId, nodeId, strFormId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// schemeId is a long here, although GetSchemaBooksPeriodList takes an int, so an int id
        /// widens implicitly. The result is whatever DynamicObject the service returns for the
        /// scheme.
        /// </summary>
        public static DynamicObject GetFirstNode(Context ctx, long schemaId)
        {
			IMultiAccountBook service = ServiceFactory.GetService<IMultiAccountBook>(ctx);
            try
            {
                return service.GetFirstNode(ctx, schemaId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// filterInfo and bFlexOrderByAcct are forwarded as given, and any ordering of the returned
        /// rows comes from the service, not from this wrapper.
        /// </summary>
        public static DynamicObjectCollection GetReportData(Context ctx, MultiAccoutFilterInfo filterInfo, bool bFlexOrderByAcct)
        {
            IMultiAccountBook service = ServiceFactory.GetService<IMultiAccountBook>(ctx);
            try
            {
                return service.GetReportData(ctx, filterInfo, bFlexOrderByAcct);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// Both ids are forwarded without checks, so zero or negative values reach the service
        /// unchanged.
        /// </summary>
        public static DynamicObjectCollection GetAllAccountBooks(Context ctx, long ACCTTABLEID, long CURRENCYID)
        {
			IMultiAccountBook service = ServiceFactory.GetService<IMultiAccountBook>(ctx);
            try
            {
                return service.GetAllAccountBooks(ctx, ACCTTABLEID, CURRENCYID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// SchemeId and strFormId go through as they are, and the collection is returned without
        /// any filtering here.
        /// </summary>
        public static DynamicObjectCollection GetSchemeNodeRelationShips(Context ctx, long SchemeId, string strFormId)
        {
            IMultiAccountBook service = ServiceFactory.GetService<IMultiAccountBook>(ctx);
            try
            {
                return service.GetSchemeNodeRelationShips(ctx, SchemeId, strFormId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// GetMaxVirtualNodeId, GetAllVirtualNodeNumber and the insert, update and delete virtual
        /// node wrappers below each open their own proxy. A read followed by an insert therefore
        /// runs as two separate service calls, and this class ties them together in no transaction.
        /// </summary>
        public static long GetMaxVirtualNodeId(Context ctx, long SchemeId)
		{
            IMultiAccountBook service = ServiceFactory.GetService<IMultiAccountBook>(ctx);
			try
			{
                return service.GetMaxVirtualNodeId(ctx, SchemeId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
		
		
		/// <summary>
		/// Returns the service's collection for the scheme as is; an empty collection is passed
		/// back unchanged.
		/// </summary>
		public static DynamicObjectCollection GetAllVirtualNodeNumber(Context ctx, long SchemeId)
		{
            IMultiAccountBook service = ServiceFactory.GetService<IMultiAccountBook>(ctx);
			try
			{
                return service.GetAllVirtualNodeNumber(ctx, SchemeId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
        /// <summary>
        /// This wrapper returns nothing, so the only sign of failure is an exception from the
        /// service, and that exception still reaches the caller after the finally has closed the
        /// proxy.
        /// </summary>
        public static void InsertVirltualNodeData(Context ctx, long NodeId, long FPKID, string NodeNumber, string NodeName)
		{
            IMultiAccountBook service = ServiceFactory.GetService<IMultiAccountBook>(ctx);
			try
			{
                 service.InsertVirltualNodeData(ctx, NodeId, FPKID, NodeNumber, NodeName);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
        /// <summary>
        /// The years come back as strings, and the int-based methods below need them converted by
        /// the caller, because no parsing happens here.
        /// </summary>
        public static List<string> GetStartYear(Context ctx, long SchemeId)
        {
            IMultiAccountBook service = ServiceFactory.GetService<IMultiAccountBook>(ctx);
			try
			{
                return service.GetStartYear(ctx, SchemeId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }
        /// <summary>
        /// minStartYear is passed straight through, and the single string result is returned
        /// without interpretation.
        /// </summary>
        public static string GetMinStartPeriodByYear(Context ctx, long SchemeId, int minStartYear)
        {
            IMultiAccountBook service = ServiceFactory.GetService<IMultiAccountBook>(ctx);
            try
            {
                return service.GetMinStartPeriodByYear(ctx, SchemeId, minStartYear);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// Takes the same arguments as GetMinStartPeriodByYear but returns the service's full
        /// string list instead of one value.
        /// </summary>
        public static List<string> GetStartPeriodsByYear(Context ctx, long SchemeId,int minStartYear)
        {
            IMultiAccountBook service = ServiceFactory.GetService<IMultiAccountBook>(ctx);
			try
			{
                return service.GetStartPeriodsByYear(ctx, SchemeId, minStartYear);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }
		
		/// <summary>
		/// Only NodeId identifies what the service removes. No existence check is made here, so an
		/// unknown id reaches the service as is.
		/// </summary>
		public static void DeleteVirltualNodeData(Context ctx, long NodeId)
		{
            IMultiAccountBook service = ServiceFactory.GetService<IMultiAccountBook>(ctx);
			try
			{
                service.DeleteVirltualNodeData(ctx, NodeId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
        /// <summary>
        /// Like the insert wrapper it returns nothing, so failure shows only as a propagated
        /// exception after the proxy is closed.
        /// </summary>
        public static void UpdateVirltualNodeData(Context ctx, long NodeId, string NodeNumber, string NodeName)
		{
            IMultiAccountBook service = ServiceFactory.GetService<IMultiAccountBook>(ctx);
			try
			{
                 service.UpdateVirltualNodeData(ctx, NodeId, NodeNumber, NodeName);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
        /// <summary>
        /// This overload returns a DynamicObjectCollection, whereas the three-argument overload
        /// returns a dictionary; callers choose the shape by which overload they call.
        /// </summary>
        public static DynamicObjectCollection GetYearPeriodRange(Context ctx, long schemeId)
        {
            IMultiAccountBook service = ServiceFactory.GetService<IMultiAccountBook>(ctx);
            try
            {
                return service.GetYearPeriodRange(ctx, schemeId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// Returns the service's Dictionary&lt;string, List&lt;string&gt;&gt; with
        /// bIsContainAdjustPeriod forwarded. The dictionary is handed back without copying or
        /// checking here.
        /// </summary>
        public static Dictionary<string, List<string>> GetYearPeriodRange(Context ctx, long schemeId, bool bIsContainAdjustPeriod)
        {
            IMultiAccountBook service = ServiceFactory.GetService<IMultiAccountBook>(ctx);
            try
            {
                return service.GetYearPeriodRange(ctx, schemeId, bIsContainAdjustPeriod);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// Takes the same single schemeId as the two-argument GetYearPeriodRange and forwards it to
        /// a separate service call.
        /// </summary>
        public static DynamicObjectCollection GetCurYearPeriodRange(Context ctx, long schemeId)
        {
            IMultiAccountBook service = ServiceFactory.GetService<IMultiAccountBook>(ctx);
            try
            {
                return service.GetCurYearPeriodRange(ctx, schemeId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// The proxy comes from GetMulAcctBookFlexSummaryFilterService rather than the generic
        /// GetService, yet it is closed through the same CloseService. acctNumberWhere and
        /// nodeLevelName are forwarded as raw strings.
        /// </summary>
        public static DynamicObjectCollection GetAcctByAcctTbl(Context ctx, long schemeId, string nodeLevelName, string acctNumberWhere)
		{
            IMulAcctBookFlexSummary service = ServiceFactory.GetMulAcctBookFlexSummaryFilterService(ctx);
			try
			{
				return service.GetAcctByAcctTbl(ctx, schemeId, nodeLevelName, acctNumberWhere);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
		
		/// <summary>
		/// isFid defaults to false, so a call that omits it passes false to the service.
		/// </summary>
		public static Dictionary<string,string> GetDetailFromAllFlex(Context ctx, bool isFid=false)
		{
            IMulAcctBookFlexSummary service = ServiceFactory.GetMulAcctBookFlexSummaryFilterService(ctx);
			try
			{
				return service.GetDetailFromAllFlex(ctx, isFid);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

        /// <summary>
        /// The scheme id is an int here and the node parameter is named Nodeld. The tuple's two
        /// long lists come back exactly as the service builds them.
        /// </summary>
        public static Tuple<List<long>, List<long>> GetRealBookIdAndAccountOrgId(Context ctx, int lSchemeId, int Nodeld, string strFormId)
        {
            IMultiAccountBook service = ServiceFactory.GetService<IMultiAccountBook>(ctx);
            try
            {
                return service.GetRealBookIdAndAccountOrgId(ctx, lSchemeId, Nodeld, strFormId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns the same tuple shape as GetSchemaBooksPeriodList, but it is selected by a list
        /// of account book ids instead of a scheme and node, with IncludeAdjust forwarded.
        /// </summary>
        public static List<Tuple<int, int, int, DateTime, DateTime>> GetAllYearPeriodForMultiAccountBook(Context ctx, List<long> lstAccountBookId, bool IncludeAdjust)
        {
            IMultiAccountBook service = ServiceFactory.GetService<IMultiAccountBook>(ctx);
            try
            {
                return service.GetAllYearPeriodForMultiAccountBook(ctx,lstAccountBookId, IncludeAdjust);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// lstAccountBookId is forwarded untouched, so an empty or null list is left to the service
        /// to handle.
        /// </summary>
        public static DynamicObjectCollection GetCurrectPeriodForMultiAccountBook(Context ctx,List<long> lstAccountBookId)
        {
            IMultiAccountBook service = ServiceFactory.GetService<IMultiAccountBook>(ctx);
            try
            {
                return service.GetCurrectPeriodForMultiAccountBook(ctx,lstAccountBookId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns the service's bool unchanged; this wrapper adds no check of its own on the id
        /// list.
        /// </summary>
        public static bool CheckAccountbookAsScheme(Context ctx, List<long> lstAccountBookId)
        {
            IMultiAccountBook service = ServiceFactory.GetService<IMultiAccountBook>(ctx);
            try
            {
                return service.CheckAccountbookAsScheme(ctx, lstAccountBookId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

    }
}
