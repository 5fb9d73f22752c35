/*
 * Single static wrapper that fetches records from IVoucherDespositRecordService for a list of
 * selected row indexes. It opens a service proxy, returns the service's DynamicObjectCollection
 * unchanged and closes the proxy in a finally block, even if the call throws.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.K3.FIN.GL.Contracts;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    /// <summary>
    ///  存取凭证记录服务service类
    /// </summary>
    public static class VoucherDespositRecordServiceHelper
    {
        /// <summary>
        /// 获取存取凭证记录
        /// </summary>
        /// <param name="rowindexs">被选中的行索引</param>
        public static DynamicObjectCollection GetDespositRecord(Context ctx, List<int> rowindexs)
        {
            IVoucherDespositRecordService service = ServiceFactory.GetService<IVoucherDespositRecordService>(ctx);
            try
            {
                return service.GetDespositRecord(ctx, rowindexs);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
