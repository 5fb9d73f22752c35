/*
 * Static pass-through methods for flex detail queries. Each one gets an IFlexDetailService from
 * ServiceFactory for the given context, forwards its arguments and closes the service in a finally
 * block, so the service is released whether the call returns or throws. No state is kept between
 * calls. BuildFlexItemTableObject returns a List<FlexItemTableObject>, which is the type
 * GetFlexTempTable takes, so a caller can build the item objects first and then pass them on.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.GL.Common.Core;
using Kingdee.K3.FIN.GL.Common.BusinessEntity;
using Kingdee.K3.FIN.GL.Contracts;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    public class FlexDetailServiceHelper
    {
        public static int GetMaxFlexGroupCount(Context ctx, int iDefault)
        {
            IFlexDetailService service = ServiceFactory.GetService<IFlexDetailService>(ctx);
            try
            {
                return service.GetMaxFlexGroupCount(ctx, iDefault);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static long GetFlexGroupRealCount(Context ctx, List<DetailGroup> lstDetailGroup, FlexDetailFilterObject filterObject, DynamicObject dyAcctBook)
        {
            IFlexDetailService service = ServiceFactory.GetService<IFlexDetailService>(ctx);
            try
            {
                return service.GetFlexGroupRealCount(ctx, lstDetailGroup, filterObject, dyAcctBook);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static List<FlexItemTableObject> BuildFlexItemTableObject(Context ctx, List<DetailGroup> lstDetailGroup, FlexDetailFilterObject filterObject)
        {
            IFlexDetailService service = ServiceFactory.GetService<IFlexDetailService>(ctx);
            try
            {
                // The context is used only to obtain the service; the service method itself
                // receives just the groups and the filter.
                return service.BuildFlexItemTableObject(lstDetailGroup, filterObject);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static string GetFlexTempTable(Context ctx, List<FlexItemTableObject> lstFlexItemTableObject, FlexDetailFilterObject filterObject, List<long> lstAcctIds, int intAcctSystemId, int intAccountOrgId, bool bIsCheckCount, out bool blIsGroup)
        {
            IFlexDetailService service = ServiceFactory.GetService<IFlexDetailService>(ctx);
            try
            {
                // The service reports grouping through a ref parameter, which C# requires to be
                // assigned before the call, so false is the starting value. The value is copied to
                // the out parameter only after the call returns normally.
                bool blGroup = false;
                string groupTable = service.GetFlexTempTable(ctx, lstFlexItemTableObject, filterObject, lstAcctIds, intAcctSystemId, intAccountOrgId, bIsCheckCount, ref blGroup);
                blIsGroup = blGroup;
                return groupTable;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
