/*
 * Wraps IGBEDIService for callers that hold a Context. Each method gets the service from
 * ServiceFactory, passes the context and the same GBEDIParamInfo straight through, returns the
 * service's result unchanged, and closes the service in finally even when the call throws.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.FIN.GL.Common.BusinessEntity;
using Kingdee.K3.FIN.GL.Contracts;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    public class GBEDIServiceHelper
    {
        public static string GetPFXmlUrl(Context ctx, GBEDIParamInfo param)
        {
            IGBEDIService service = ServiceFactory.GetService<IGBEDIService>(ctx);
            try
            {
                return service.GetPFXmlUrl(ctx, param);
            }finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static string GetGLXmlUrl(Context ctx, GBEDIParamInfo param)
        {
            IGBEDIService service = ServiceFactory.GetService<IGBEDIService>(ctx);
            try
            {
                return service.GetGLXmlUrl(ctx, param);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static string GetFAXmlUrl(Context ctx, GBEDIParamInfo param)
        {
            IGBEDIService service = ServiceFactory.GetService<IGBEDIService>(ctx);
            try
            {
                return service.GetFAXmlUrl(ctx, param);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The three URL getters above return strings, but this one returns the service's
        /// IOperationResult object as it is.
        /// </summary>
        public static IOperationResult CheckAcctNum(Context ctx,GBEDIParamInfo param)
        {
            IGBEDIService service = ServiceFactory.GetService<IGBEDIService>(ctx);
            try
            {
                return service.CheckAcctNum(ctx, param);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
