/*
 * Static bridge to IImportCashFlow. Each method gets the service from ServiceFactory, forwards the
 * context and data, and closes the service in a finally block, so it is released even when the
 * call throws.
 */
using System.Data;
using Kingdee.BOS;
using Kingdee.K3.FIN.GL.Contracts;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    /// <summary>
    /// 导入现金流数据服务
    /// </summary>
    public class ImportCashFlowServiceHelper
    {
        /// <summary>
        /// 保存导入数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="ds">导入数据集</param>
        public static void SaveImportCashFlow(Context ctx, DataSet ds)
        {
            IImportCashFlow service = ServiceFactory.GetService<IImportCashFlow>(ctx);
            try
            {
                // The DataSet is handed over as the same object reference. Nothing is returned, so
                // failures reach the caller only as exceptions.
                service.SaveImportCashFlow(ctx, ds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 提取现金流量数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="dtVch">凭证数据</param>
        public static DataTable ExportCashFlowData(Context ctx, DataTable dtVch)
        {
            IImportCashFlow service = ServiceFactory.GetService<IImportCashFlow>(ctx);
            try
            {
                return service.ExportCashFlowData(ctx, dtVch);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
