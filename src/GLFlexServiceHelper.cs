/*
 * Static helpers over IGLFlexService. Each method gets the service from ServiceFactory, forwards
 * its arguments unchanged and closes the service in finally, so it is released on both return and
 * exception. The class is static and holds no state.
 */
using System.Collections.Generic;

using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.GL.Contracts;


namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    public static class GLFlexServiceHelper
    {
        /// <summary>
        /// The long returned by the service is handed back directly, and flexObj is passed through
        /// as the same object reference.
        /// </summary>
        public static long SaveFlexItemDetailID(Context ctx, DynamicObject flexObj)
        {
            IGLFlexService service = ServiceFactory.GetService<IGLFlexService>(ctx);
            try
            {

                return service.SaveFlexItemDetailID(ctx, flexObj);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns the service's list of strings for the given accounting system, book org, detail
        /// object and flex group collection.
        /// </summary>
        public static List<string> CheckFlexDetailVIsAvailable(Context ctx, long acctSystemID, long acctBookOrg, DynamicObject detailvObj, DynamicObjectCollection flexItemGroup)
        {
            IGLFlexService service = ServiceFactory.GetService<IGLFlexService>(ctx);
            try
            {
                return service.CheckFlexDetailVIsAvailable(ctx, acctSystemID, acctBookOrg, detailvObj, flexItemGroup);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DynamicObjectCollection LoadFlexLookInfo(Context ctx, List<string> flexNumbers)
        {
            IGLFlexService service = ServiceFactory.GetService<IGLFlexService>(ctx);
            try
            {
                return service.LoadFlexLookInfo(ctx, flexNumbers);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
