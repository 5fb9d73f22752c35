/*
 * Gets contrast-scheme rows by scheme number through a contrast-report service, closing the
 * service in finally whether the call returns or throws.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.GL.Contracts;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    public class ContrastReportServiceHelper
    {
        public static DynamicObjectCollection GetContrastSchemeInfoByNumber(Context ctx, string schemeNumber)
        {
            // Uses the dedicated factory method GetContrastReportService instead of the generic
            // GetService.
            IContrastReportService service = ServiceFactory.GetContrastReportService(ctx);
            try
            {
                return service.GetContrastSchemeInfoByNumber(ctx, schemeNumber);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
