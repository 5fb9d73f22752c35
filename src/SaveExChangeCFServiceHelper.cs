/*
 * Two static wrappers over ISaveExChangeCFService. One saves the CFAccountObj dictionary for a
 * voucher in an account book and returns the service's bool, and the other returns the service's
 * string for a voucher id. Both open a proxy for each call and close it in a finally block, so it
 * is released on success or exception.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.K3.FIN.GL.Contracts;
using Kingdee.K3.FIN.GL.Common.Core;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    public class SaveExChangeCFServiceHelper
	{
        public static bool SaveExchangeCF(Context ctx, long lActBookId, long lVchId, Dictionary<long, CFAccountObj> dctCFObjs)
		{
            ISaveExChangeCFService service = ServiceFactory.GetService<ISaveExChangeCFService>(ctx);
            try
            {
                return service.SaveExchangeCF(ctx, lActBookId, lVchId,dctCFObjs);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static string GetVoucherData(Context ctx, long lVchId)
		{
            ISaveExChangeCFService service = ServiceFactory.GetService<ISaveExChangeCFService>(ctx);
            try
            {
                return service.GetVoucherData(ctx, lVchId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
	}
}
