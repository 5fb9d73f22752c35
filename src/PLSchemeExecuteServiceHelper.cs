/*
 * Static wrappers that run an execution through IPLSchemeExecuteService, either for one long id or
 * for a list of string ids with a source type. Each call opens a service proxy, forwards its
 * arguments, returns the service's OperateResultCollection and closes the proxy in a finally
 * block, even when the call throws.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.FIN.GL.Contracts;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    public class PLSchemeExecuteServiceHelper
    {        
        public static OperateResultCollection Execute(Context ctx, long id)
        {
            IPLSchemeExecuteService service = ServiceFactory.GetService<IPLSchemeExecuteService>(ctx);
            try
            {
                return service.Execute(ctx, id);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The list overload takes string ids plus strSourceType. Both are forwarded untouched, so
        /// an empty list is handled by the service.
        /// </summary>
        public static OperateResultCollection Execute(Context ctx, List<string> lstId, string strSourceType)
        {
            IPLSchemeExecuteService service = ServiceFactory.GetService<IPLSchemeExecuteService>(ctx);
            try
            {
                return service.Execute(ctx, lstId, strSourceType);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
