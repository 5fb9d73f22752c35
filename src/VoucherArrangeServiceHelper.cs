/*
 * Static wrappers over IVoucherArrangeService. They read a book's currency year and period, read
 * and sort the suspended vouchers of a voucher group, save group numbers, read year and period
 * rows, and read the permitted org ids for a form and permission item. Most calls take a
 * Dictionary<string, object> of parameters that is forwarded as is, so its keys and value types
 * must match what the service reads, and none of them are checked here. Each method opens its own
 * proxy and closes it in finally, so the calls share no state.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Log;
using Kingdee.K3.FIN.GL.Contracts;
using Kingdee.BOS.Core.DynamicForm;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    public static class VoucherArrangeServiceHelper
    {
        public static string GetBookCurrencyYearPeriod(Context ctx, long AcctbookID)
        {
            IVoucherArrangeService service = ServiceFactory.GetService<IVoucherArrangeService>(ctx);
            try
            {
                return service.GetBookCurrencyYearPeriod(ctx, AcctbookID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DynamicObjectCollection GetVchGroupSuspendVoucher(Context ctx, Dictionary<string,object> dctPara)
		{
            IVoucherArrangeService service = ServiceFactory.GetService<IVoucherArrangeService>(ctx);
            try
            {
                return service.GetVchGroupSuspendVoucher(ctx, dctPara);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns a long-to-long map built by the service, and nothing in this helper stores that
        /// map; SaveVchGroupNo is a separate call that opens its own proxy.
        /// </summary>
        public static Dictionary<long, long> SortVchGroupSuspengVoucher(Context ctx, Dictionary<string, object> dctPara)
        {
            IVoucherArrangeService service = ServiceFactory.GetService<IVoucherArrangeService>(ctx);
            try
            {
                return service.SortVchGroupSuspengVoucher(ctx, dctPara);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// lstVchGroup is passed alongside the same kind of parameter dictionary, and the returned
        /// IOperationResult is the service's own, with no checks added here.
        /// </summary>
        public static IOperationResult SaveVchGroupNo(Context ctx, Dictionary<string, object> dctPara, DynamicObjectCollection lstVchGroup)
		{
            IVoucherArrangeService service = ServiceFactory.GetService<IVoucherArrangeService>(ctx);
            try
            {
                return service.SaveVchGroupNo(ctx, dctPara, lstVchGroup);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DynamicObjectCollection GetYearPeriod(Context ctx,Dictionary<string,object> dctPara)
		{
            IVoucherArrangeService service = ServiceFactory.GetService<IVoucherArrangeService>(ctx);
            try
            {
                return service.GetYearPeriod(ctx, dctPara);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// formId and strPerItemId are forwarded without validation, so an empty or null value
        /// reaches the service unchanged.
        /// </summary>
        public static List<long> GetVchArrLogPermissionOrg(Context ctx, string formId, string strPerItemId)
        {
            IVoucherArrangeService service = ServiceFactory.GetService<IVoucherArrangeService>(ctx);
            try
            {
                return service.GetVchArrLogPermissionOrg(ctx, formId, strPerItemId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

    }
}
