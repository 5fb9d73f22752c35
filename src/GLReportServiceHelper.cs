/*
 * Single wrapper for voucher report data. Unlike the other helpers, it gets IGLReportService
 * through the dedicated ServiceFactory.GetGLReportService call, then closes it in finally as they
 * do.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.GL.Contracts;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    public class GLReportServiceHelper
    {
        public static DynamicObjectCollection GetVchOtherSideEntryByID(Context ctx, List<long> lstVoucherID)
        {
            IGLReportService service = ServiceFactory.GetGLReportService(ctx);
            try
            {
                return service.GetVchOtherSideEntryByID(ctx, lstVoucherID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
