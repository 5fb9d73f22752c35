/*
 * Runs the start, anti-initialise, stop or un-start operation described by the parameters through
 * an IEndOrAntiInitService obtained from ServiceFactory, and returns its IOperationResult.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.FIN.Core;
using Kingdee.K3.FIN.GL.Contracts;
using Kingdee.K3.FIN.Contracts;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    /// <summary>
    /// 启用、反初始化服务助手类
    /// </summary>
    public static class EndOrAntiInitServiceHelper
    {
        /// <summary>
        /// 启用\反初始化\停用\反启用静默操作,需要在校验后操作
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="jsonParameters">输入参数集合</param>
        /// <returns></returns>
        public static IOperationResult Start(Context ctx, EndOrAntiInitParameters jsonParameters)
        {
            IEndOrAntiInitService service = ServiceFactory.GetService<IEndOrAntiInitService>(ctx);
            try
            {
                return service.Start(ctx, jsonParameters);
            }
            finally
            {
                // Runs whether Start returns or throws, so the service instance is always closed;
                // if GetService itself throws, the try is never entered and nothing is closed.
                ServiceFactory.CloseService(service);
            }
        }
    }
}
