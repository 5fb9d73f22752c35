/*
 * Forwarders for automatic transfer vouchers. Each method opens an IAutoTransferService, passes
 * ctx and its arguments through, and closes the service in finally. Templates are identified by
 * string ids in a List<string>. GetAutoTransfer returns a Hashtable and CreateAutoTransferVoucher
 * returns a list of IOperationResult, so callers read outcomes from those results. GetBookPeriod
 * and GetTemplateBookInfo return DynamicObjectCollection rows.
 */
using System.Collections.Generic;

using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.GL.Contracts;
using Kingdee.K3.FIN.GL.Common.BusinessEntity;
using System.Collections;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    /// <summary>
    /// 自动转账服务提供帮助类
    /// </summary>
    public static class AutoTransferServiceHelper
    {

        /// <summary>
        /// 获取自动转账凭证数据信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="autoTransferId"></param>
        /// <returns></returns>
        public static Hashtable GetAutoTransfer(Context ctx, List<string> autoTransferId)
        {
            IAutoTransferService service = ServiceFactory.GetService<IAutoTransferService>(ctx);
            try
            {
                // The Hashtable is untyped, so callers must cast its keys and values. This helper
                // does not check the id list for null, empty entries or duplicates.
                return service.GetAutoTransfer(ctx, autoTransferId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 生成自动转账凭证
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="autoTransferId"></param>
        /// <param name="dctPara"></param>
        /// <returns></returns>
        public static List<IOperationResult> CreateAutoTransferVoucher(Context ctx, List<string> autoTransferId, Dictionary<string, object> dctPara)
        {
            IAutoTransferService service = ServiceFactory.GetService<IAutoTransferService>(ctx);
            try
            {
                // dctPara is forwarded as given. If the service throws, the exception propagates
                // after CloseService has run, and no list is returned.
                return service.CreateAutoTransferVoucher(ctx, autoTransferId, dctPara);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取账簿会计期间信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="bookId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetBookPeriod(Context ctx, long bookId)
        {
            IAutoTransferService service = ServiceFactory.GetService<IAutoTransferService>(ctx);
            try
            {
                return service.GetBookPeriod(ctx, bookId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取取得的账簿上所有启用的期间列表
        /// </summary>
        /// <param name="templateIDLst"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetTemplateBookInfo(Context ctx, List<string> templateIDLst)
        {
            IAutoTransferService service = ServiceFactory.GetService<IAutoTransferService>(ctx);
            try
            {
                // Takes a list of template ids, not a book id as GetBookPeriod does.
                return service.GetTemplateBookInfo(ctx, templateIDLst);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
