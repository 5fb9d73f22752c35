/*
 * Passes voucher-template requests (row and group copying, syncing, forbid updates, duplicate-book
 * and general-template checks, template and account lookups, and account cleanup) to an
 * IVoucherTemplateService obtained from ServiceFactory for the given Context. Each static method
 * gets a new service instance, forwards its arguments unchanged, returns the service's result and
 * closes the instance in a finally block. The class keeps no state, so one call's result reaches
 * another only if the caller passes it on. The three copy methods that take strings receive oldID
 * first and newID second.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Util;
using Kingdee.K3.FIN.Core;
using Kingdee.K3.FIN.GL.Contracts;


namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    /// <summary>
    /// 凭证模板服务帮助类
    /// </summary>
    [HotUpdate]
    public static class VoucherTemplateServiceHelper
    {
        /// <summary>
        /// 反向数据到模板
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="tmplIDLst">模板ID</param>
        /// <returns>操作结果</returns>
        public static OperateResultCollection ResetBackData(Context ctx, List<string> tmplIDLst)
        {
            // var resolves to IVoucherTemplateService. The ID list reference is forwarded, and the
            // OperateResultCollection is returned without inspection, so per-template outcomes
            // must be read by the caller.
            var service = ServiceFactory.GetService<IVoucherTemplateService>(ctx);
            try
            {
                return service.ResetBackData(ctx, tmplIDLst);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 批量同步模板
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="lstVchTemplateId">模板ID列表</param>
        /// <returns>操作结果</returns>
        public static OperateResultCollection SyncVchTemplateMulti(Context ctx, List<string> lstVchTemplateId)
        {
            var service = ServiceFactory.GetService<IVoucherTemplateService>(ctx);
            try
            {
                // An empty or null list is not short-circuited here, so the service call is still
                // made.
                return service.SyncVchTemplateMulti(ctx, lstVchTemplateId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 复制凭证模板对应分录
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="oldID">被复制的凭证模板</param>
        /// <param name="newID">复制的凭证模板</param>
        /// <returns>操作结果</returns>
        public static IOperationResult CopyTemplateFilterRow(Context ctx, string oldID, string newID)
        {
            var service = ServiceFactory.GetService<IVoucherTemplateService>(ctx);
            try
            {
                // Forwarded in the order oldID then newID. The helper neither compares nor
                // validates the two IDs.
                return service.CopyTemplateFilterRow(ctx, oldID, newID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 复制凭证模板取数条件行
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="oldID">被复制的凭证模板</param>
        /// <param name="newID">复制的凭证模板</param>
        /// <returns>操作结果</returns>
        public static IOperationResult CopyTemplateAccountRow(Context ctx, string oldID, string newID)
        {
            var service = ServiceFactory.GetService<IVoucherTemplateService>(ctx);
            try
            {
                // Same (oldID, newID) shape as CopyTemplateFilterRow and
                // CopyTmplAcctEntryFilterRow. The only difference is which service method is
                // called.
                return service.CopyTemplateAccountRow(ctx, oldID, newID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 复制凭证模板凭证字
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="dyVchTpl">凭证模板动态对象，包含新旧凭证模板ID</param>
        /// <returns></returns>
        public static IOperationResult CopyVchGroup(Context ctx, DynamicObject dyVchTpl)
        {
            var service = ServiceFactory.GetService<IVoucherTemplateService>(ctx);
            try
            {
                // Takes one DynamicObject instead of two ID strings. Its fields are not read here,
                // so any IDs it must hold are checked only by the service.
                return service.CopyVchGroup(ctx, dyVchTpl);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 创建新的辅助核算
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="currRowDataCopy">复制的行</param>
        /// <param name="lastRowIndex">当前行下标</param>
        /// <param name="acctTableId">会计科目表</param>
        /// <returns>操作结果</returns>
        public static IOperationResult CreateNewAcctMap(Context ctx, DynamicObject currRowDataCopy, int lastRowIndex, long acctTableId)
        {
            var service = ServiceFactory.GetService<IVoucherTemplateService>(ctx);
            try
            {
                // lastRowIndex and acctTableId go through with no range or sign checks, so a
                // negative index or zero ID reaches the service as is.
                return service.CreateNewAcctMap(ctx, currRowDataCopy, lastRowIndex, acctTableId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 复制取数条件
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="oldID">原取数条件ID</param>
        /// <param name="newID">新取数条件ID</param>
        /// <returns>操作结果</returns>
        public static IOperationResult CopyTmplAcctEntryFilterRow(Context ctx, string oldID, string newID)
        {
            var service = ServiceFactory.GetService<IVoucherTemplateService>(ctx);
            try
            {
                // The third copy method with the (oldID, newID) pair. The IOperationResult is
                // returned unread.
                return service.CopyTmplAcctEntryFilterRow(ctx, oldID, newID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 验证账簿重复
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="tmplID">凭证模板内码ID</param>
        /// <param name="sourceBill">模板取数条件,对象名</param>
        /// <param name="acctTableID">模板取数条件,科目表</param>
        /// <param name="acctOrgID">模板取数条件,核算组织</param>
        /// <param name="books">模板取数条件,账簿列表</param>
        /// <returns>操作结果</returns>
        public static IOperationResult CheckTmplBookRepeat(Context ctx, string tmplID, string sourceBill,
            string acctTableID, string acctOrgID, List<long> books)
        {
            var service = ServiceFactory.GetService<IVoucherTemplateService>(ctx);
            try
            {
                // All six arguments keep their order. books is a List<long> while the other IDs
                // are strings, so callers holding numeric IDs convert before calling.
                return service.CheckTmplBookRepeat(ctx, tmplID, sourceBill, acctTableID, acctOrgID, books);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 更新凭证模板禁用状态
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="templateIDs">凭证模板内码ID列表</param>
        /// <returns>操作结果</returns>
        public static OperateResultCollection UpdateTemplateForbid(Context ctx, List<string> templateIDs)
        {
            var service = ServiceFactory.GetService<IVoucherTemplateService>(ctx);
            try
            {
                // Returns an OperateResultCollection like ResetBackData and SyncVchTemplateMulti.
                // Individual template results are left to the caller.
                return service.UpdateTemplateForbid(ctx, templateIDs);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 验证是否存在通用模板
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="sourceBillKey">表格标识</param>
        /// <param name="acctTableID">会计科目表Id</param>
        /// <param name="acctOrgID">核算组织Id</param>
        /// <param name="isForbidOk">是否判断禁用状态</param>
        /// <returns>结果</returns>
        public static bool IsExistGeneralTemplate(Context ctx, string sourceBillKey, string acctTableID, string acctOrgID, bool isForbidOk)
        {
            var service = ServiceFactory.GetService<IVoucherTemplateService>(ctx);
            try
            {
                // The bool comes straight from the service, and isForbidOk is forwarded unchanged
                // without affecting anything in the helper.
                return service.IsExistGeneralTemplate(ctx, sourceBillKey, acctTableID, acctOrgID, isForbidOk);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        
        /// <summary>
        /// 通过科目表ID获取匹配的通用模板单据key
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="acctTableID">会计科目表Id</param>
        /// <returns>结果</returns>
        public static List<string> GetGeneralTemplateBillKey(Context ctx, string acctTableID)
        {
            var service = ServiceFactory.GetService<IVoucherTemplateService>(ctx);
            try
            {
                // Returns a List<string>, while GetSpecificTemplateBillKey takes the same
                // acctTableID and returns TemplateBillKey objects.
                return service.GetGeneralTemplateBillKey(ctx, acctTableID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过科目表ID获取匹配的特有模板单据key
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="acctTableID">会计科目表Id</param>
        /// <returns>结果</returns>
        public static List<TemplateBillKey> GetSpecificTemplateBillKey(Context ctx, string acctTableID)
        {
            var service = ServiceFactory.GetService<IVoucherTemplateService>(ctx);
            try
            {
                // The list is returned as built. No merging with GetGeneralTemplateBillKey happens
                // here.
                return service.GetSpecificTemplateBillKey(ctx, acctTableID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取所有对象的模板，根据服务名、会计科目表ID来区分
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="billFormKeyLst">服务名(签约单据标识)</param>
        /// <param name="acctTableID">会计科目表ID</param>
        /// <returns>操作结果，和源单FORM一起返回客户端</returns>
        public static DynamicObjectCollection GetVchTemplateGroupInfor(Context ctx, List<string> billFormKeyLst,
            string acctTableID)
        {
            var service = ServiceFactory.GetService<IVoucherTemplateService>(ctx);
            try
            {
                // billFormKeyLst and acctTableID are forwarded unchanged. Zero keys in the list
                // still trigger the service call.
                return service.GetVchTemplateGroupInfor(ctx, billFormKeyLst, acctTableID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取凭证模板，根据服务名、会计科目表ID、账簿id来区分
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="billFormKey">服务名(签约单据标识)</param>
        /// <param name="acctTableID">会计科目表ID</param>
        /// <param name="bookID">账簿ID</param>
        /// <returns>操作结果，和源单FORM一起返回客户端</returns>
        public static List<DynamicObject> GetVchTemplateInfor(Context ctx, string billFormKey,
            string acctTableID, string bookID)
        {
            var service = ServiceFactory.GetService<IVoucherTemplateService>(ctx);
            try
            {
                // bookID is a string here, although CheckTmplBookRepeat takes book IDs as
                // List<long>.
                return service.GetVchTemplateInfor(ctx, billFormKey, acctTableID, bookID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 更新会计科目表摘要的排列方式
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="expanation">会计科目表摘要</param>
        /// <param name="fEntryID">要保存的摘要列ID</param>
        public static void UpdateVchTemplateExpanation(Context ctx, List<string> expanation, List<string> fEntryID)
        {
            var service = ServiceFactory.GetService<IVoucherTemplateService>(ctx);
            try
            {
                // The two lists are forwarded separately. The helper does not check that
                // expanation and fEntryID have the same length, nor does it pair their items.
                service.UpdateVchTemplateExpanation(ctx, expanation, fEntryID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取模板的所有科目信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="strTemplateId">模板ID</param>
        /// <returns>所有科目信息列表</returns>
        public static Dictionary<string, List<long>> GetTemplateAllAcctInfo(Context ctx, string strTemplateId)
        {
            var service = ServiceFactory.GetService<IVoucherTemplateService>(ctx);
            try
            {
                // The dictionary is returned as the service built it, with no copying or merging.
                return service.GetTemplateAllAcctInfo(ctx, strTemplateId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过科目映射单编码获取模板分录的科目信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="lstFacctMapBillNo">科目映射单编码列表</param>
        /// <returns>模板分录的科目信息列表</returns>
        public static Dictionary<string, List<long>> GetTemplateEntryAcctInfoByFacctMapBillNo(Context ctx,
            List<string> lstFacctMapBillNo)
        {
            var service = ServiceFactory.GetService<IVoucherTemplateService>(ctx);
            try
            {
                // Same return type as GetTemplateAllAcctInfo, but it is keyed off a list of map
                // bill numbers instead of one template ID.
                return service.GetTemplateEntryAcctInfoByFacctMapBillNo(ctx, lstFacctMapBillNo);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 删除凭证模板中已经不是使用中的科目
        /// </summary>
        /// <param name="ctx">上下文</param>
        public static void DelUselessAcctInfo(Context ctx)
        {
            var service = ServiceFactory.GetService<IVoucherTemplateService>(ctx);
            try
            {
                // Takes only the Context, and no template ID limits the call here, so its scope is
                // set entirely by the service.
                service.DelUselessAcctInfo(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
