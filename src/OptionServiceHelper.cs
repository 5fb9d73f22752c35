/*
 * Reads one option value by string key through the service from ServiceFactory.GetOptionService,
 * closing that service in a finally block once the value is obtained or the call throws.
 */
namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    using Kingdee.BOS;
    using Kingdee.K3.FIN.GL.Contracts;

    public static class OptionServiceHelper
    {
        public static string GetOption(Context ctx, string key)
        {
            IOptionService optionService = ServiceFactory.GetOptionService(ctx);
            try
            {
                return optionService.GetOption(ctx, key);
            }
            finally
            {
                ServiceFactory.CloseService(optionService);
            }
        }
    }
}
