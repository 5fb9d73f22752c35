/*
 * Runs a voucher-generation query through an IVoucherProduceSearchService obtained from
 * ServiceFactory, returns the DataSet that service builds, and closes the service in a finally
 * block whether the query returns or throws.
 */
using System.Data;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.GL.Contracts;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    /// <summary>
    /// 凭证生成查询服务帮助类
    /// </summary>
    public class VoucherProduceSearchServiceHelper
    {
        /// <summary>
        /// 执行凭证生成查询
        /// </summary>
        public static DataSet VoucherProduceSearchExecute(Context ctx, long acctBookId, long yearAndPeriod,
                                                            string iniPeriod, DynamicObject dyAcctBook, DynamicObjectCollection dyEntity,
                                                            bool approveBill, bool unCreateVhcBill, string filter = "", string orderby = "")
        {
            IVoucherProduceSearchService service = ServiceFactory.GetService<IVoucherProduceSearchService>(ctx);
            try
            {
                // filter and orderby are always passed explicitly. When the caller omits them, the
                // service receives the empty-string defaults declared on this method, not any
                // defaults of its own.
                return service.VoucherProduceSearchExecute(ctx, acctBookId, yearAndPeriod, iniPeriod, dyAcctBook, dyEntity,
                                                            approveBill,  unCreateVhcBill, filter, orderby);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
