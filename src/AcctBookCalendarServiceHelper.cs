/*
 * Two forwarders to IAcctBookCalendarService, obtained through the dedicated
 * ServiceFactory.GetAcctBookCalendarService and closed in finally. Both take book, calendar and
 * year as strings and return the service's list of string-keyed dictionaries unchanged.
 */
using System.Collections.Generic;
using Kingdee.K3.FIN.GL.Contracts;
using Kingdee.BOS;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    public static class AcctBookCalendarServiceHelper
    {
        public static List<Dictionary<string, string>> GetAccountPeriod(Context ctx, string accountBook, string accountCalendar, string year)
        {
            IAcctBookCalendarService accountCalendarService = ServiceFactory.GetAcctBookCalendarService(ctx);
            try
            {
                // No parsing of the year or the ids happens here; malformed strings reach the
                // service as given.
                return accountCalendarService.GetAccountPeriod(ctx, accountBook, accountCalendar, year);
            }
            finally
            {
                ServiceFactory.CloseService(accountCalendarService);
            }

        }

         

        /// <summary>
        /// 获取实际存在的会计期间，以适应多日历的显示
        /// </summary>
        /// <param name="accountBook"></param>
        /// <param name="accountCalendar"></param>
        /// <param name="year"></param>
        /// <returns></returns>
        public static List<Dictionary<string, string>> GetAdjustPeriod(Context ctx, string accountBook, string accountCalendar, string year)
        {
            IAcctBookCalendarService accountCalendarService = ServiceFactory.GetAcctBookCalendarService(ctx);
            try
            {
                // Has the same parameters and return shape as GetAccountPeriod, so a caller can
                // switch between the two without other changes; only the service method differs.
                return accountCalendarService.GetAdjustPeriod(ctx, accountBook, accountCalendar, year);
            }
            finally
            {
                ServiceFactory.CloseService(accountCalendarService);
            }

        }

    }
}
