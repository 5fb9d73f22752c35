/*
 * Forwards scheme, node, period, account-detail and report queries to IMultFlexAccountDetail.
 * Every method gets the service for the Context, makes one call with its arguments untouched and
 * closes the service in a finally block, so the service is released even when the call throws. No
 * state is held, so each call is independent. GetMaxVirtualNodeId and InsertVirltualNodeData, for
 * example, are separate service requests, and nothing here ties them together.
 * GetAllDetailFromAccount has two overloads that are chosen by argument count.
 */
using System.Collections.Generic;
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
using Kingdee.BOS.Orm;
using Kingdee.BOS.Resource;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    /// <summary>
    /// Not marked static, unlike MulBookFlexItemsBalanceServiceHelper, but it has only static
    /// members, so an instance would carry no state.
    /// </summary>
    public class MultFlexAccountDetailServiceHelper
    {

        public static string GetShemaInfo(Context ctx, string filterSchemeId)
        {
            var service = ServiceFactory.GetService<IMultFlexAccountDetail>(ctx);
            try
            {
                return service.GetShemaInfo(ctx, filterSchemeId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// schemaId and nodeId are int here, while GetFirstNode and the other scheme methods take a
        /// long scheme id, so a caller holding a long must narrow it before calling.
        /// </summary>
        public static List<DynamicObject> GetSubTree(Context ctx, int schemaId, int nodeId)
        {
            var service = ServiceFactory.GetService<IMultFlexAccountDetail>(ctx);
            try
            {
                return service.GetSubTree(ctx, schemaId, nodeId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        public static DynamicObject GetFirstNode(Context ctx, long schemaId)
        {
            var service = ServiceFactory.GetService<IMultFlexAccountDetail>(ctx);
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
        /// bFlexOrderByAcct is forwarded as is; this helper applies no ordering of its own to the
        /// returned rows.
        /// </summary>
        public static DynamicObjectCollection GetReportData(Context ctx, MultiAccoutFilterInfo filterInfo, bool bFlexOrderByAcct)
        {
            var service = ServiceFactory.GetService<IMultFlexAccountDetail>(ctx);
            try
            {
                return service.GetReportData(ctx, filterInfo, bFlexOrderByAcct);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        public static DynamicObjectCollection GetAllAccountBooks(Context ctx,long ACCTTABLEID,long CURRENCYID)
        {
            var service = ServiceFactory.GetService<IMultFlexAccountDetail>(ctx);
            try
            {
                // ACCTTABLEID and CURRENCYID are passed straight through, with no validation or
                // defaults.
                return service.GetAllAccountBooks(ctx, ACCTTABLEID, CURRENCYID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DynamicObjectCollection GetSchemeNodeRelationShips(Context ctx, long SchemeId)
        {
            var service = ServiceFactory.GetService<IMultFlexAccountDetail>(ctx);
            try
            {
                return service.GetSchemeNodeRelationShips(ctx, SchemeId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }



        public static long GetMaxVirtualNodeId(Context ctx, long SchemeId)
        {
            var service = ServiceFactory.GetService<IMultFlexAccountDetail>(ctx);
            try
            {
                // Only reads a value. Because the service is closed after this call, a later
                // InsertVirltualNodeData runs as a separate request, and this class adds no
                // locking between the two.
                return service.GetMaxVirtualNodeId(ctx, SchemeId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DynamicObjectCollection GetAllVirtualNodeNumber(Context ctx,long SchemeId)
        {
            var service = ServiceFactory.GetService<IMultFlexAccountDetail>(ctx);
            try
            {
                return service.GetAllVirtualNodeNumber(ctx, SchemeId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static void InsertVirltualNodeData(Context ctx, long NodeId, long FPKID, string NodeNumber, string NodeName)
        {
            var service = ServiceFactory.GetService<IMultFlexAccountDetail>(ctx);
            try
            {
                // Returns nothing, so failure shows up only as an exception, which propagates
                // after the service is closed.
                service.InsertVirltualNodeData(ctx, NodeId, FPKID, NodeNumber, NodeName);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static List<string> GetStartYear(Context ctx, long SchemeId)
        {
            var service = ServiceFactory.GetService<IMultFlexAccountDetail>(ctx);
            try
            {
                // Years come back as strings, while GetMinStartPeriodByYear and
                // GetStartPeriodsByYear take an int minStartYear, so a caller chaining them must
                // parse each value first.
                return service.GetStartYear(ctx, SchemeId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        public static string GetMinStartPeriodByYear(Context ctx, long SchemeId, int minStartYear)
        {
            var service = ServiceFactory.GetService<IMultFlexAccountDetail>(ctx);
            try
            {
                // Takes the same SchemeId and minStartYear as GetStartPeriodsByYear but returns a
                // single string rather than a list.
                return service.GetMinStartPeriodByYear(ctx, SchemeId, minStartYear);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static List<string> GetStartPeriodsByYear(Context ctx, long SchemeId, int minStartYear)
        {
            var service = ServiceFactory.GetService<IMultFlexAccountDetail>(ctx);
            try
            {
                return service.GetStartPeriodsByYear(ctx, SchemeId, minStartYear);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static void DeleteVirltualNodeData(Context ctx, long NodeId)
        {
            var service = ServiceFactory.GetService<IMultFlexAccountDetail>(ctx);
            try
            {
                // Only NodeId is needed to delete, while inserting needs NodeId and FPKID, so the
                // two calls are not symmetric.
                service.DeleteVirltualNodeData(ctx, NodeId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static void UpdateVirltualNodeData(Context ctx, long NodeId, string NodeNumber, string NodeName)
        {
            var service = ServiceFactory.GetService<IMultFlexAccountDetail>(ctx);
            try
            {
                // NodeNumber and NodeName are forwarded as given; this helper does not compare
                // them with the values from GetAllVirtualNodeNumber.
                service.UpdateVirltualNodeData(ctx, NodeId, NodeNumber, NodeName);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        public static DynamicObjectCollection GetYearPeriodRange(Context ctx, long schemeId)
        {
            var service = ServiceFactory.GetService<IMultFlexAccountDetail>(ctx);
            try
            {
                return service.GetYearPeriodRange(ctx, schemeId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DynamicObjectCollection GetCurYearPeriodRange(Context ctx, long schemeId, string nodeLevelId)
        {
            var service = ServiceFactory.GetService<IMultFlexAccountDetail>(ctx);
            try
            {
                // nodeLevelId is a string here, whereas GetYearPeriodRange takes only the scheme
                // id.
                return service.GetCurYearPeriodRange(ctx, schemeId, nodeLevelId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// A call with only ctx and balance binds to the two-parameter overload below, not to this
        /// one, because C# prefers the candidate that needs no default arguments. isValueSource
        /// only takes effect when isDocumentStatus is also given, and it is false when omitted.
        /// </summary>
        public static Dictionary<string, string> GetAllDetailFromAccount(Context ctx, string balance, bool isDocumentStatus, bool isValueSource = false)
        {
            var service = ServiceFactory.GetService<IMultFlexAccountDetail>(ctx);
            try
            {
                return service.GetAllDetailFromAccount(ctx, balance, isDocumentStatus, isValueSource);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        public static Dictionary<string, string[]> GetAllDetailInfoFromAccount(Context ctx, string balance)
        {
            var service = ServiceFactory.GetService<IMultFlexAccountDetail>(ctx);
            try
            {
                // Unlike the GetAllDetailFromAccount overloads, each dictionary value here is a
                // string array rather than a single string.
                return service.GetAllDetailInfoFromAccount(ctx, balance);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        public static Dictionary<string, string> GetAllDetailFromAccount(Context ctx, string balance)
        {
            var service = ServiceFactory.GetService<IMultFlexAccountDetail>(ctx);
            try
            {
                // This overload is the one chosen for GetAllDetailFromAccount(ctx, balance). It
                // calls the service's two-argument method rather than passing false for the
                // optional flags.
                return service.GetAllDetailFromAccount(ctx, balance);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        
    }
}
