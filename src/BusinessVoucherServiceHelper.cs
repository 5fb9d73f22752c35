/*
 * Forwarders from client code to IBusinessVoucherService for business-voucher templates, filters,
 * initial balances and lookups. Every public method gets its own service instance from
 * ServiceFactory.GetService, forwards ctx and its arguments, and returns the service result
 * unchanged. The one method with logic of its own, CheckBizSysHaveIniBalance, picks one of six
 * per-system service checks by matching an upper-cased sysID. The public per-system helpers call
 * five of those checks directly. Calls share no state, so their order is up to the caller.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.FIN.Core;
using Kingdee.K3.FIN.Contracts;
using System.Data;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    /// <summary>
    /// Business-voucher helpers. Each method closes the service in finally.
    /// </summary>
    public static class BusinessVoucherServiceHelper
    {
        /// <summary>
        /// 获取凭证过滤规则
        /// </summary>
        /// <param name="dataRule">凭证过滤参数信息</param>
        public static BizVchTplFilter GetBizVchTplFilter(Context ctx,BizVchTplFilter dataRule)
        {
            var service = ServiceFactory.GetService<IBusinessVoucherService>(ctx);
            try
            {
                // The argument and the result are both BizVchTplFilter: the caller passes its
                // parameters in a filter object and receives the filter the service returns.
                return service.GetBizVchTplFilter(ctx, dataRule);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 保存业务凭证模板过滤规则
        /// </summary>
        /// <param name="dataRule">过滤规则</param>
        public static void SaveBizVchTplFilter(Context ctx, BizVchTplFilter dataRule)
        {
            var service = ServiceFactory.GetService<IBusinessVoucherService>(ctx);
            try
            {
                // Returns nothing, so a failed save is visible to the caller only as an exception,
                // which still passes through the finally below.
                service.SaveBizVchTplFilter(ctx, dataRule);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取凭证变量信息
        /// </summary>
        public static DataTable GetFactorInfor(Context ctx)
        {
            var service = ServiceFactory.GetService<IBusinessVoucherService>(ctx);
            try
            {
                // Returns a System.Data.DataTable rather than a DynamicObjectCollection, unlike
                // most lookups in this class.
                return service.GetFactorInfor(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据formId获取对应账务子系统
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="formId">业务单据Id</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSubSysClass(Context ctx, string formId)
        {
            var service = ServiceFactory.GetService<IBusinessVoucherService>(ctx);
            try
            {
                return service.GetSubSysClass(ctx, formId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }        
        }

        /// <summary>
        /// 创建初始单据的凭证
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="makePara">业务子系统初始单据生成凭证所需的参数</param>
        /// <returns>若生成失败，则返回失败信息</returns>
        public static IOperationResult CreateIniBusinessVoucher(Context ctx, List<MakeIniBizVchParaInfor> makePara)
        {
            var service = ServiceFactory.GetService<IBusinessVoucherService>(ctx);
            try
            {
                // makePara is a list, so several initial-document requests go to the service in a
                // single call and share one IOperationResult.
                return service.CreateIniBusinessVoucher(ctx, makePara);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 生成总账系统初始数据的凭证
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="para">参数</param>
        /// <returns></returns>
        public static string CreateGLIniBalance(Context ctx, MakeGlIniBalanceInfor para)
        {
            var service = ServiceFactory.GetService<IBusinessVoucherService>(ctx);
            try
            {
                // Returns a string instead of an IOperationResult, and its content comes entirely
                // from the service.
                return service.CreateGLIniBalance(ctx, para);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取当前登陆组织下启用的账簿信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="bizVoucherID">账务子系统业务凭证ID</param>
        /// <returns>返回账簿信息</returns>
        public static DynamicObject GetAcctBookByBizVoucherID(Context ctx, string bizVoucherID)
        {
            var service = ServiceFactory.GetService<IBusinessVoucherService>(ctx);
            try
            {
                // Returns a single DynamicObject rather than a collection, so the caller receives
                // one book object per bizVoucherID lookup.
                return service.GetAcctBookByBizVoucherID(ctx, bizVoucherID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取凭证本位币精度
        /// </summary>
        /// <param name="voucherIDs">凭证ID</param>
        public static DynamicObjectCollection GetRateDecimalCollection(Context ctx, string[] voucherIDs)
        {
            var service = ServiceFactory.GetService<IBusinessVoucherService>(ctx);
            try
            {
                // voucherIDs is forwarded as is; null or empty arrays are not intercepted here.
                return service.GetRateDecimalCollection(ctx, voucherIDs);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 检查账务子系统-科目表-组织下是否录入了初始单据
        /// </summary>
        public static bool CheckBizSysHaveIniBalance(Context ctx, string sysID, DateTime date, long acctSys, long acctOrg)
        {
            // One service instance serves whichever branch runs, whereas calling a per-system
            // helper below opens a separate instance.
            var service = ServiceFactory.GetService<IBusinessVoucherService>(ctx);
            try
            {
                // ToUpperInvariant makes the letter codes case-insensitive: for example, "fa"
                // becomes "FA" and reaches the _FA check, while "5", "6", "8" and "22" are
                // unchanged by it. A null sysID throws NullReferenceException here, inside the
                // try, so the service is still closed.
                switch (sysID.ToUpperInvariant())
                {
                    // The case labels map to service methods as follows: "5" to _AR, "6" to _AP,
                    // "8" to _CN, "FA" to _FA, "22" to _HS and "CB" to _CB. Each branch receives
                    // date, acctSys and acctOrg unchanged.
                    case "5":
                        return service.CheckBizSysHaveIniBalance_AR(ctx, date, acctSys, acctOrg);
                    case "6":
                        return service.CheckBizSysHaveIniBalance_AP(ctx, date, acctSys, acctOrg);
                    case "8":
                        return service.CheckBizSysHaveIniBalance_CN(ctx, date, acctSys, acctOrg);
                    case "FA":
                        return service.CheckBizSysHaveIniBalance_FA(ctx, date, acctSys, acctOrg);
                    case "22":
                        return service.CheckBizSysHaveIniBalance_HS(ctx, date, acctSys, acctOrg);
                    case "CB":
                        return service.CheckBizSysHaveIniBalance_CB(ctx, date, acctSys, acctOrg);
                }

                // Any sysID not listed returns false, meaning no initial documents, rather than
                // raising an error. The service is closed on every path.
                return false;
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The per-system variants below call their own check of the service directly.
        /// </summary>
        public static bool CheckBizSysHaveIniBalance_HS(Context ctx, DateTime date, long acctSys, long acctOrg)
        {
            var service = ServiceFactory.GetService<IBusinessVoucherService>(ctx);
            try
            {
                // Gives the same result as CheckBizSysHaveIniBalance with sysID "22", but without
                // going through the switch.
                return service.CheckBizSysHaveIniBalance_HS(ctx, date, acctSys, acctOrg);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        public static bool CheckBizSysHaveIniBalance_FA(Context ctx, DateTime date, long acctSys, long acctOrg)
        {
            var service = ServiceFactory.GetService<IBusinessVoucherService>(ctx);
            try
            {
                // Gives the same result as the dispatcher with sysID "FA", in any letter case.
                return service.CheckBizSysHaveIniBalance_FA(ctx, date, acctSys, acctOrg);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        public static bool CheckBizSysHaveIniBalance_CN(Context ctx, DateTime date, long acctSys, long acctOrg)
        {
            var service = ServiceFactory.GetService<IBusinessVoucherService>(ctx);
            try
            {
                // Gives the same result as the dispatcher with sysID "8".
                return service.CheckBizSysHaveIniBalance_CN(ctx, date, acctSys, acctOrg);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        public static bool CheckBizSysHaveIniBalance_AP(Context ctx, DateTime date, long acctSys, long acctOrg)
        {
            var service = ServiceFactory.GetService<IBusinessVoucherService>(ctx);
            try
            {
                // Gives the same result as the dispatcher with sysID "6".
                return service.CheckBizSysHaveIniBalance_AP(ctx, date, acctSys, acctOrg);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        public static bool CheckBizSysHaveIniBalance_AR(Context ctx, DateTime date, long acctSys, long acctOrg)
        {
            var service = ServiceFactory.GetService<IBusinessVoucherService>(ctx);
            try
            {
                // Gives the same result as the dispatcher with sysID "5". None of these helpers
                // calls the _CB check, so "CB" is reachable only through the dispatcher.
                return service.CheckBizSysHaveIniBalance_AR(ctx, date, acctSys, acctOrg);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
