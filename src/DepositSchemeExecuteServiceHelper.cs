/*
 * Forwards accrual-scheme execution requests to an IDepositSchemeExecuteService: running one
 * scheme by id, running several by id list with a source type, immediate and synchronous updates
 * driven by vouchers, and a lock check over voucher groups. Each method gets the service, makes
 * exactly one call and closes it in a finally block. The helper holds no state, so the lock check
 * and any following update are separate calls, each with its own service, and the caller must
 * order them.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.GL.Contracts;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    /// <summary>
    /// 计提执行服务工具类
    /// </summary>
    public class DepositSchemeExecuteServiceHelper
    {
        /// <summary>
        /// 计提执行
        /// </summary>
        /// <param name="ctx">上下文环境</param>
        /// <param name="id">计提方案ID</param>
        /// <returns>计提执行结果集合</returns>
        public static OperateResultCollection Execute(Context ctx, long id)
        {
            IDepositSchemeExecuteService svr = ServiceFactory.GetService<IDepositSchemeExecuteService>(ctx);
            try
            {
                // The single-id overload takes a long, while the list overload takes string ids;
                // this one forwards no source type.
                return svr.Execute(ctx, id);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// 计提执行
        /// </summary>
        /// <param name="ctx">上下文环境</param>
        /// <param name="lstId">计提方案ID列表</param>
        /// <param name="strSourceType">执行命令来源</param>
        /// <returns>计提执行结果集合</returns>
        public static OperateResultCollection Execute(Context ctx, List<string> lstId, string strSourceType)
        {
            IDepositSchemeExecuteService svr = ServiceFactory.GetService<IDepositSchemeExecuteService>(ctx);
            try
            {
                // Both the id list and the source-type string go to the service unchanged; an
                // empty or null list is not checked here.
                return svr.Execute(ctx, lstId, strSourceType);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// 立即更新
        /// </summary>
        /// <param name="ctx">上下文环境</param>
        /// <param name="dyVouchers">凭证对象</param>
        /// <returns>计提执行结果集合</returns>
        public static OperateResultCollection ExecuteImmediate(Context ctx, DynamicObject[] dyVouchers)
        {
            IDepositSchemeExecuteService svr = ServiceFactory.GetService<IDepositSchemeExecuteService>(ctx);
            try
            {
                // The voucher array is passed by reference, so any change the service makes to
                // those objects is visible to the caller.
                return svr.ExecuteImmediate(ctx, dyVouchers);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// 直接调用同步更新方案
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="dyVouchers"></param>
        /// <returns></returns>
        public static OperateResultCollection ExecuteSynchronousUpdate(
            Context ctx, DynamicObject[] dyVouchers)
        {
            IDepositSchemeExecuteService svr = ServiceFactory.GetService<IDepositSchemeExecuteService>(ctx);
            try
            {
                // Has the same arguments as ExecuteImmediate but calls a different service method.
                return svr.ExecuteSynchronousUpdate(ctx, dyVouchers);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }
        /// <summary>
        /// 立即更新时，在执行前先用方案锁定器尝试锁定每组立即更新凭证所涉及的方案
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="dyVouchers"></param>
        /// <returns></returns>
        public static OperateResultCollection CheckIsLocked(
            Context ctx, DynamicObject[] dyVouchers)
        {
            IDepositSchemeExecuteService svr = ServiceFactory.GetService<IDepositSchemeExecuteService>(ctx);
            try
            {
                // Returns an operation result collection like the execute methods, and does not
                // itself run any update.
                return svr.CheckIsLocked(ctx, dyVouchers);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }
    }
}
