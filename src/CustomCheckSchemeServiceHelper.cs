/*
 * Loads one custom check scheme by scheme id and book id through an ICustomCheckSchemeService,
 * passing both ids unchanged, and closes the service in a finally block whether the load returns
 * or throws.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Util;
using Kingdee.K3.FIN.Core.CheckAccount;
using Kingdee.K3.FIN.GL.Common.Core.CustomCheckAccount;
using Kingdee.K3.FIN.GL.Contracts;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    public  class CustomCheckSchemeServiceHelper
    {
        public static CustomCheckScheme GetCustomCheckScheme(Context ctx, long schemeId, long lActBookId)
        {
            var service = ServiceFactory.GetService<ICustomCheckSchemeService>(ctx);
            try
            {
                return service.GetCustomCheckScheme(ctx, schemeId, lActBookId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
