/*
 * Forwards voucher summary requests to the service from ServiceFactory.GetSummaryPrintService,
 * opening a new instance per call and closing it in a finally block. All three methods return
 * void, so the service reports failure only by throwing.
 */
namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    using Kingdee.BOS;
    using Kingdee.K3.FIN.Core;
    using Kingdee.K3.FIN.GL.Contracts;
    using System.Collections.Generic;

    /// <summary>
    /// Declared without static, so it can be instantiated, but every member is static and there is
    /// no instance state.
    /// </summary>
    public class SummaryPrintServiceHelper
    {
        public static void DeleteVoucherSummaryInfo(Context ctx, string strTranId)
        {
            ISummaryPrintService summaryPrintService = ServiceFactory.GetSummaryPrintService(ctx);
            try
            {
                summaryPrintService.DeleteVoucherSummaryInfo(ctx, strTranId);
            }
            finally
            {
                ServiceFactory.CloseService(summaryPrintService);
            }
        }

        public static void DeleteSummaryInfo(Context ctx, long[] lngVoucherIds)
        {
            ISummaryPrintService summaryPrintService = ServiceFactory.GetSummaryPrintService(ctx);
            try
            {
                summaryPrintService.DeleteSummaryInfo(ctx, lngVoucherIds);
            }
            finally
            {
                ServiceFactory.CloseService(summaryPrintService);
            }
        }

        /// <summary>
        /// level and dic are both keyed by SummaryPrintParams, one holding int values and the other
        /// bool; strTranId is the same kind of string that DeleteVoucherSummaryInfo takes.
        /// </summary>
        public static void SummaryVoucher(Context ctx, string[] VchIds, long acctbookId, Dictionary<SummaryPrintParams, int> level, Dictionary<SummaryPrintParams, bool> dic, string strTranId)
        {
            ISummaryPrintService summaryPrintService = ServiceFactory.GetSummaryPrintService(ctx);
            try
            {
                summaryPrintService.SummaryVoucher(ctx, VchIds, acctbookId, level, dic, strTranId);
            }
            finally
            {
                ServiceFactory.CloseService(summaryPrintService);
            }
        }
    }
}
