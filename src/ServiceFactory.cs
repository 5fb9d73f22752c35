/*
 * Hands out GL service contracts by asking ApplicationServer for the requested contract type with
 * the caller's context. Each named getter is a typed shortcut to GetService. Callers give a
 * service back through CloseService when done.
 */
using Kingdee.BOS;
using Kingdee.K3.FIN.GL.Contracts;
using Stubs;
using System;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    /// <summary>
    /// Gets the service contracts from the application server that the context is logged on to, and
    /// releases them again.
    /// </summary>
    public static class ServiceFactory
    {
        public static T GetService<T>(Context ctx)
        {
            // The context alone decides which server answers, and no caching happens here.
            return ApplicationServer.GetService<T>(ctx);
        }

        /// <summary>
        /// Releases a service got from this factory; null is allowed.
        /// </summary>
        public static void CloseService(object service)
        {
            // A service that does not implement IDisposable is left untouched, and a null service
            // also fails the cast and does nothing.
            IDisposable disposable = service as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        public static IAccountBalanceService GetAccountBalanceService(Context ctx)
        {
            return GetService<IAccountBalanceService>(ctx);
        }

        public static IAcctBookCalendarService GetAcctBookCalendarService(Context ctx)
        {
            return GetService<IAcctBookCalendarService>(ctx);
        }

        public static IContrastReportService GetContrastReportService(Context ctx)
        {
            return GetService<IContrastReportService>(ctx);
        }

        public static IGLReportFilterService GetGLReportFilterService(Context ctx)
        {
            return GetService<IGLReportFilterService>(ctx);
        }

        public static IGLReportService GetGLReportService(Context ctx)
        {
            return GetService<IGLReportService>(ctx);
        }

        /// <summary>
        /// Despite the method name, the contract requested is IMulAcctBookFlexSummary itself.
        /// </summary>
        public static IMulAcctBookFlexSummary GetMulAcctBookFlexSummaryFilterService(Context ctx)
        {
            return GetService<IMulAcctBookFlexSummary>(ctx);
        }

        public static IOptionService GetOptionService(Context ctx)
        {
            return GetService<IOptionService>(ctx);
        }

        public static ISummaryPrintService GetSummaryPrintService(Context ctx)
        {
            return GetService<ISummaryPrintService>(ctx);
        }
    }
}
