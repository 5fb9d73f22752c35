/*
 * Static wrappers over IVoucherAmortProvisionService that run amortization and provision by scheme
 * ids and read template book and voucher data for schemes. Each method opens its own proxy,
 * forwards the id list unchanged and closes the proxy in a finally block, so the proxy is released
 * even when the service throws. The two run methods return the List<IOperationResult> the service
 * produces, and nothing here checks the id lists or removes duplicates from them.
 */
using System.Collections.Generic;
using System.Data;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.FIN.GL.Contracts;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
	public class VoucherAmortProvisionServiceHelper
	{
        public static List<IOperationResult> VoucherAmort(Context ctx,List<int> schemeIds)
		{
            IVoucherAmortProvisionService service = ServiceFactory.GetService<IVoucherAmortProvisionService>(ctx);
            try
            {
                return service.VoucherAmort(ctx, schemeIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        public static List<IOperationResult> VoucherProvision(Context ctx, List<int> schemeIds)
		{
            IVoucherAmortProvisionService service = ServiceFactory.GetService<IVoucherAmortProvisionService>(ctx);
            try
            {
                return service.VoucherProvision(ctx, schemeIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        public static DynamicObjectCollection GetTemplateBookInfo(Context ctx, List<int> schemeIDLst)
		{
            IVoucherAmortProvisionService service = ServiceFactory.GetService<IVoucherAmortProvisionService>(ctx);
            try
            {
                return service.GetTemplateBookInfo(ctx, schemeIDLst);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// GetVoucherID takes long scheme ids, while the other three methods take int ids, so an
        /// int list used with them must be converted before it is passed here.
        /// </summary>
        public static IEnumerable<IDataRecord> GetVoucherID(Context ctx, List<long> schemeIDLst)
		{
            IVoucherAmortProvisionService service = ServiceFactory.GetService<IVoucherAmortProvisionService>(ctx);
            try
            {
                return service.GetVoucherID(ctx, schemeIDLst);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
	}

}
