/*
 * Each general-ledger report-filter query is wrapped as a static method that gets an
 * IGLReportFilterService from ServiceFactory, passes the context and its arguments to the service
 * method of the same name, and returns the result without changing it. GetFieldDataByUDT is the
 * one exception: it builds a SQL parameter list and calls GetFieldDataByParam. Every method closes
 * the service in a finally block, so it is released whether the call returns or throws, and any
 * exception still reaches the caller. No state is shared between calls, because each call opens
 * and closes its own service, so callers need no setup or call order beyond a valid Context.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.Core;
using Kingdee.K3.FIN.GL.Common.Core;
using Kingdee.K3.FIN.GL.Contracts;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    /// <summary>
    /// 滤器服务
    /// </summary>
    public class GLReportFilterServiceHelper
    {
        /// <summary>
        /// 取多栏账
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctBookId"></param>
        /// <returns></returns>
        public static Dictionary<string, string> GetMultiColumn(Context ctx, long acctBookId)
        {
            // The service is obtained before the try block, so if getting it throws there is
            // nothing to close and the finally block does not run; every method in this class
            // follows this layout.
            IGLReportFilterService svc = ServiceFactory.GetGLReportFilterService(ctx);
            try
            {
                return svc.GetMultiColumn(ctx, acctBookId);
            }
            finally
            {
                // Closing in finally releases the service even when GetMultiColumn throws, and the
                // exception still propagates to the caller unchanged.
                ServiceFactory.CloseService(svc);
            }
        }

        /// <summary>
        /// 取账簿下所有多栏账
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctBookId"></param>
        /// <param name="getFirst"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetMultiColumnLedgerOfAcctBook(Context ctx, long acctBookId, bool getFirst = false)
        {
            IGLReportFilterService svc = ServiceFactory.GetGLReportFilterService(ctx);
            try
            {
                // getFirst defaults to false and is always passed on explicitly, so the service
                // receives false whenever the caller leaves it out.
                return svc.GetMultiColumnLedgerOfAcctBook(ctx, acctBookId, getFirst);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }

        /// <summary>
        /// 获取下级科目
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctBookId"></param>
        /// <param name="level"></param>
        /// <param name="number"></param>
        /// <param name="isDetail"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetNextLevelAccount(Context ctx, long acctBookId, int level = 0, string number = "", bool isDetail = false)
        {
            IGLReportFilterService svc = ServiceFactory.GetGLReportFilterService(ctx);
            try
            {
                // The defaults (level 0, empty number, isDetail false) are passed on as given;
                // this wrapper checks none of them, so what level 0 or an empty number means is
                // decided by the service.
                return svc.GetNextLevelAccount(ctx, acctBookId, level, number, isDetail);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }


        /// <summary>
        /// 获取科目的币别
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctBookId"></param>
        /// <param name="level"></param>
        /// <param name="number"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetAccountCurrency(Context ctx, long acctBookId, int level = 0, string number = "")
        {
            IGLReportFilterService svc = ServiceFactory.GetGLReportFilterService(ctx);
            try
            {
                // Takes the same level and number defaults as GetNextLevelAccount and passes them
                // on unchanged, without isDetail.
                return svc.GetAccountCurrency(ctx, acctBookId, level, number);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }


        /// <summary>
        /// 获取多栏账的币别
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="multiColumnId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetMultiColumnCurrency(Context ctx, long multiColumnId)
        {
            IGLReportFilterService svc = ServiceFactory.GetGLReportFilterService(ctx);
            try
            {
                // Whatever the service returns, including null, reaches the caller unchecked; this
                // wrapper neither copies nor filters the collection.
                return svc.GetMultiColumnCurrency(ctx, multiColumnId);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }

        /// <summary>
        /// 获取多栏账对应的账簿
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="multiColumnId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetMultiColumnLedger(Context ctx, long multiColumnId)
        {
            IGLReportFilterService svc = ServiceFactory.GetGLReportFilterService(ctx);
            try
            {
                // Takes the same multiColumnId as GetMultiColumnCurrency and differs only in the
                // service method it calls, so callers can read the currency and the ledger of one
                // multi-column ledger with two separate service round trips.
                return svc.GetMultiColumnLedger(ctx, multiColumnId);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }

        /// <summary>
        /// 获取会计科目余额类型
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctId"></param>
        /// <returns></returns>
        public static int GetAccountFDC(Context ctx, long acctId)
        {
            IGLReportFilterService svc = ServiceFactory.GetGLReportFilterService(ctx);
            try
            {
                // The int comes straight from the service, with no range check or mapping here; a
                // failure surfaces as an exception after the service has been closed.
                return svc.GetAccountFDC(ctx, acctId);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }

        /// <summary>
        /// 获取多栏账对应的明细
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="multiColumnId"></param>
        /// <returns></returns>
        public static Dictionary<string, string> GetDetailFromMultiColumn(Context ctx, long multiColumnId)
        {
            IGLReportFilterService svc = ServiceFactory.GetGLReportFilterService(ctx);
            try
            {
                // Takes a multiColumnId, while GetMultiColumn takes an account book id, yet both
                // return a string-to-string dictionary; callers must pass the right kind of id,
                // since both are long.
                return svc.GetDetailFromMultiColumn(ctx, multiColumnId);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }

        /// <summary>
        /// 根据条件去取明细数据
        /// </summary>
        public static DynamicObjectCollection QueryDetail(Context ctx, string valueSource, long acctSystemID, long acctBookOrg)
        {
            IGLReportFilterService svc = ServiceFactory.GetGLReportFilterService(ctx);
            try
            {
                // acctSystemID and acctBookOrg are both long and are passed in this order;
                // swapping them at a call site still compiles, so the order must be kept by hand.
                return svc.QueryDetail(ctx, valueSource, acctSystemID, acctBookOrg);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }

        /// <summary>
        /// 取科目余额表的明细
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="balance"></param>
        /// <param name="startBalanceId"></param>
        /// <param name="endBalanceId"></param>
        /// <returns></returns>
        public static List<String> GetDetailFromAccount(Context ctx, string balance, string startBalanceId = "", string endBalanceId = "")
        {
            IGLReportFilterService svc = ServiceFactory.GetGLReportFilterService(ctx);
            try
            {
                // This is the List overload. A call that passes both ids as strings and no isFid
                // binds here rather than to the Dictionary overload below, because that one would
                // need a default for isFid.
                return svc.GetDetailFromAccount(ctx, balance, startBalanceId, endBalanceId);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }

        /// <summary>
        /// 取科目余额表的明细
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="balance"></param>
        /// <param name="acctBookId"></param>
        /// <param name="startBalanceNum"></param>
        /// <param name="endBalanceNum"></param>
        /// <param name="startBalanceLevel"></param>
        /// <param name="endBalanceLevel"></param>
        /// <param name="isFid"></param>
        /// <returns></returns>
        public static Dictionary<string, string> GetDetailFromAccount(Context ctx, string balance, long acctBookId, string startBalanceNum = "", string endBalanceNum = "", string startBalanceLevel = "", string endBalanceLevel = "", bool isFid = false)
        {
            IGLReportFilterService svc = ServiceFactory.GetGLReportFilterService(ctx);
            try
            {
                // A long third argument selects this overload over the string-id ones. The four
                // string bounds default to empty strings, isFid defaults to false, and all of them
                // are passed through unchanged.
                return svc.GetDetailFromAccount(ctx, balance, acctBookId, startBalanceNum, endBalanceNum, startBalanceLevel, endBalanceLevel, isFid);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }

        /// <summary>
        /// 取科目余额表对应的辅助核算项目(随着科目变化而变化)
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstAcctIds"></param>
        /// <param name="isFid"></param>
        /// <returns></returns>
        public static Dictionary<string, string> GetFlexFromAccount(Context ctx, List<long> lstAcctIds, bool isFid = false)
        {
            IGLReportFilterService svc = ServiceFactory.GetGLReportFilterService(ctx);
            try
            {
                // The wrapper does not check lstAcctIds for null or emptiness; isFid defaults to
                // false and is passed on as given.
                return svc.GetFlexFromAccount(ctx, lstAcctIds, isFid);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }

        /// <summary>
        /// 找出会计科目对应的所有辅助核算项目
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstAcctIds"></param>
        /// <param name="bIsViewForbid"></param>
        /// <returns></returns>
        public static Dictionary<string, string> GetAllFlexFromAccount(Context ctx, List<long> lstAcctIds, bool bIsViewForbid = false)
        {
            IGLReportFilterService svc = ServiceFactory.GetGLReportFilterService(ctx);
            try
            {
                // Same input shape as GetFlexFromAccount, but the flag here is bIsViewForbid
                // rather than isFid; both default to false.
                return svc.GetAllFlexFromAccount(ctx, lstAcctIds, bIsViewForbid);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }

        /// <summary>
        /// 取科目余额表的明细
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="balance"></param>
        /// <param name="startBalanceId"></param>
        /// <param name="endBalanceId"></param>
        /// <param name="isFid"></param>
        /// <returns></returns>
        public static Dictionary<string, string> GetDetailFromAccount(Context ctx, string balance, string startBalanceId = "", string endBalanceId = "", bool isFid = false)
        {
            IGLReportFilterService svc = ServiceFactory.GetGLReportFilterService(ctx);
            try
            {
                // Passing isFid, even as false, selects this Dictionary overload instead of the
                // List overload with the same string parameters.
                return svc.GetDetailFromAccount(ctx, balance, startBalanceId, endBalanceId, isFid);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }

        /// <summary>
        /// 取明细组
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="balance"></param>
        /// <returns></returns>
        public static List<String> GetDetailGroup(Context ctx, string balance)
        {
            IGLReportFilterService svc = ServiceFactory.GetGLReportFilterService(ctx);
            try
            {
                // balance is the only input besides the context; the list returned by the service
                // is handed back directly.
                return svc.GetDetailGroup(ctx, balance);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }

        /// <summary>
        /// 取核算项目组（查账）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstAcctIds"></param>
        /// <returns></returns>
        public static List<String> GetFlexGroup(Context ctx, List<long> lstAcctIds)
        {
            IGLReportFilterService svc = ServiceFactory.GetGLReportFilterService(ctx);
            try
            {
                // Takes the same lstAcctIds as GetFlexFromAccount, but returns a List of strings
                // instead of a dictionary.
                return svc.GetFlexGroup(ctx, lstAcctIds);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }

        /// <summary>
        /// 取过滤器的辅助核算项目（FormId=GL_ACCOUNTBALANCE_FILTER）
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static long GetFirstDetail(Context ctx)
        {
            IGLReportFilterService svc = ServiceFactory.GetGLReportFilterService(ctx);
            try
            {
                // Needs only the context and returns a single long straight from the service, with
                // no check for zero or missing data here.
                return svc.GetFirstDetail(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }

        /// <summary>
        /// 取辅助核算类型
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="valueSource"></param>
        /// <param name="isFlexItemId"></param>
        /// <returns></returns>
        public static string GetDetailType(Context ctx, string valueSource, bool isFlexItemId = false)
        {
            IGLReportFilterService svc = ServiceFactory.GetGLReportFilterService(ctx);
            try
            {
                // isFlexItemId defaults to false and is passed on with valueSource; the returned
                // string is not examined here.
                return svc.GetDetailType(ctx, valueSource, isFlexItemId);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }


        /// <summary>
        /// 取辅助核算项目单据类型
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="fid"></param>
        /// <returns></returns>
        public static string GetFlexItemValueSource(Context ctx, string fid)
        {
            IGLReportFilterService svc = ServiceFactory.GetGLReportFilterService(ctx);
            try
            {
                // Differs from GetFlexValueSource below only in the service method it calls; both
                // take a string id and return a string.
                return svc.GetFlexItemValueSource(ctx, fid);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }

        /// <summary>
        /// 获取辅助核算项目类型
        /// </summary>
        /// <param name="ctx">运行环境</param>
        /// <param name="fdetailid">辅助项目ID</param>
        /// <returns>辅助核算项目类型ID</returns>
        public static string GetFlexValueSource(Context ctx, string fdetailid)
        {
            IGLReportFilterService svc = ServiceFactory.GetGLReportFilterService(ctx);
            try
            {
                // fdetailid goes to the service as a string, unparsed, so any number format rule
                // is enforced by the service, if at all.
                return svc.GetFlexValueSource(ctx, fdetailid);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }

        /// <summary>
        /// 取单据ID(通用)，表名不带GL_
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public static List<string> GetVoucherId(Context ctx, string tableName)
        {
            // This method and several below get the service through the generic
            // GetService<IGLReportFilterService> rather than GetGLReportFilterService, but close
            // it the same way.
            IGLReportFilterService svc = ServiceFactory.GetService<IGLReportFilterService>(ctx);
            try
            {
                return svc.GetVoucherId(ctx, tableName);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }

        /// <summary>
        /// 取字段数据(通用)，tableName不带GL_
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetFieldData(Context ctx, string tableName, string field = "", string where = "")
        {
            IGLReportFilterService svc = ServiceFactory.GetService<IGLReportFilterService>(ctx);
            try
            {
                // field and where default to empty strings and are passed on unchanged, and no SQL
                // parameters go with them, unlike in GetFieldDataByUDT.
                return svc.GetFieldData(ctx, tableName, field, where);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }

        /// <summary>
        /// 根据自定义类型过滤数据
        ///
        /// GetFieldDataByParam
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="tableName"></param>
        /// <param name="field"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetFieldDataByUDT(Context ctx, string tableName, string field = "", string where = "", List<long> ids = null)
        {
            IGLReportFilterService svc = ServiceFactory.GetService<IGLReportFilterService>(ctx);
            try
            {
                // paras stays null unless ids has at least one element. For example, ids null or
                // empty gives the service a null list, while ids {3, 7} gives one SqlParam named
                // @FID of type udt_inttable holding {3, 7}.
                List<SqlParam> paras = null;
                if (ids != null && ids.Count > 0)
                {
                    paras = new List<SqlParam>();
                    // @FID is the only parameter this wrapper binds, so a where clause that uses
                    // @FID gets a value only when ids is non-empty.
                    paras.Add(new SqlParam("@FID", KDDbType.udt_inttable, ids.ToArray()));
                }

                // The call goes to GetFieldDataByParam, not a GetFieldDataByUDT service method, so
                // this wrapper's own name does not appear on the service.
                return svc.GetFieldDataByParam(ctx, tableName, field, where, paras);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }

        }

        /// <summary>
        /// 取组织会计日历起始期间字典
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="accountBookId"></param>
        /// <param name="accountCalenderId"></param>
        /// <returns></returns>
        public static Dictionary<AcctCalenderPeriodRange, DateTime> AccountCalenderPeriodRange(Context ctx, Int64 accountBookId = 0, Int64 accountCalenderId = 0)
        {
            IGLReportFilterService svc = ServiceFactory.GetService<IGLReportFilterService>(ctx);
            try
            {
                // Both ids default to 0 and are passed through; which of them the service uses
                // when one or both are 0 is not decided in this wrapper.
                return svc.AccountCalenderPeriodRange(ctx, accountBookId, accountCalenderId);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }

        /// <summary>
        /// 取科目的级别
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="voucherId"></param>
        /// <param name="acctId">可传可不传 如果投传则循环中性能更优 如果内部是再查一遍FID</param>
        /// <returns></returns>
        public static int GetAccountFlevel(Context ctx, long voucherId, long acctId = 0)
        {
            IGLReportFilterService svc = ServiceFactory.GetGLReportFilterService(ctx);
            try
            {
                // voucherId and acctId are passed in this order; acctId defaults to 0 when
                // omitted.
                return svc.GetAccountFlevel(ctx, voucherId, acctId);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }
        /// <summary>
        /// 取凭证
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="voucherId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetVoucherInfor(Context ctx, long voucherId)
        {
            IGLReportFilterService svc = ServiceFactory.GetService<IGLReportFilterService>(ctx);
            try
            {
                // Returns the service's collection for voucherId as is, without checking whether
                // it is empty.
                return svc.GetVoucherInfor(ctx, voucherId);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }
        /// <summary>
        /// 判断当前核算项目对应的核算类型是否受控菜单审核
        /// 
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="valueSource"></param>
        /// <returns></returns>
        public static bool DetailStrategytypeStatus(Context ctx, string valueSource)
        {
            IGLReportFilterService svc = ServiceFactory.GetService<IGLReportFilterService>(ctx);
            try
            {
                // valueSource is passed unchanged, and the bool result comes straight from the
                // service.
                return svc.DetailStrategytypeStatus(ctx, valueSource);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }

        /// <summary>
        /// 根据表单ID获取数据类型组信息（用于核算项目过滤器）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="formId"></param>
        /// <returns></returns>
        public static BaseDataTypeGroupInfo GetBaseDataTypeGroupInfo(Context ctx, string formId)
        {
            IGLReportFilterService svc = ServiceFactory.GetService<IGLReportFilterService>(ctx);
            try
            {
                // formId goes to the service unchanged, and the BaseDataTypeGroupInfo it returns
                // is handed back without any null check.
                return svc.GetBaseDataTypeGroupInfo(ctx, formId);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }

        /// <summary>
        /// 获取当前行次明细数量
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="detailId"></param>
        /// <returns></returns>
        public static int GetCurRowDetailCnt(Context ctx, string detailId)
        {
            IGLReportFilterService svc = ServiceFactory.GetGLReportFilterService(ctx);
            try
            {
                // detailId is a string here, while other methods take numeric ids; the count comes
                // back unchecked.
                return svc.GetCurRowDetailCnt(ctx, detailId);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }

        /// <summary>
        /// 用核算项目ID反查编码（如果辅助核算等于“员工”则编码返回“E20121101000002”）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="detailId"></param>
        /// <returns></returns>
        public static string GetDetailNumFromId(Context ctx, string detailId)
        {
            IGLReportFilterService svc = ServiceFactory.GetGLReportFilterService(ctx);
            try
            {
                // The code returned for detailId is whatever the service produces; this wrapper
                // adds no special case of its own.
                return svc.GetDetailNumFromId(ctx, detailId);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }

        /// <summary>
        /// 获取角色/单据方案id
        /// （GL模块的滤器和其他报表的滤器保存的不是同一表单）
        /// </summary>
        public static string GetSchemeId(Context ctx, string filterSchemeFormId)
        {
            IGLReportFilterService svc = ServiceFactory.GetGLReportFilterService(ctx);
            try
            {
                // filterSchemeFormId tells the service which filter form's scheme to look up; the
                // id comes back as a string.
                return svc.GetSchemeId(ctx, filterSchemeFormId);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }

        /// <summary>
        /// Resolves strValueSource to a long by calling the service method of the same name,
        /// closing the service afterwards like every other method here.
        /// </summary>
        public static long GetDetailByValueSource(Context ctx, string strValueSource)
        {
            IGLReportFilterService svc = ServiceFactory.GetGLReportFilterService(ctx);
            try
            {
                return svc.GetDetailByValueSource(ctx, strValueSource);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }

        /// <summary>
        /// 获取会计期间（FYear FPeriod）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstDateTime">日期</param>
        /// <param name="lngCalendarId">核算体系id，可以从GetBaseAcctBook中取</param>
        /// <returns></returns>
        public static Dictionary<DateTime, Tuple<int, int>> GetDctYearPeriod(Context ctx, List<string> lstDateTime, long lngCalendarId)
        {
            IGLReportFilterService svc = ServiceFactory.GetGLReportFilterService(ctx);
            try
            {
                // lstDateTime holds strings, but the result is keyed by DateTime; no parsing
                // happens in this wrapper, so the service does the conversion, and each Tuple
                // holds two ints.
                return svc.GetDctYearPeriod(ctx, lstDateTime, lngCalendarId);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }

        /// <summary>
        /// 根据核算体系获取对应的辅助核算类型和基础资料类型，用于设置辅助核算过滤器可用的基础资料类型 基础资料类型（员工，部门）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lId"> 核算体系ID </param>
        /// <returns></returns>
        public static Dictionary<Int64, List<string>> GetFlexGroupLookupValue(Context ctx, Int64 lId = 0)
        {
            IGLReportFilterService svc = ServiceFactory.GetGLReportFilterService(ctx);
            try
            {
                // lId defaults to 0 and is passed through; the dictionary maps long keys to lists
                // of strings.
                return svc.GetFlexGroupLookupValue(ctx, lId);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }

        /// <summary>
        /// 通过方案id获取明细辅助项目组
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lSchemeId"></param>
        /// <param name="level">取方案下几级（1级/2级/全）</param>
        /// <param name="isIncludeForbid">是否包含禁用的</param>
        /// <returns>标识（辅助核算项目，辅助核算ID）</returns>
        public static List<string> GetDetailGroupBySchemeId(Context ctx, long lSchemeId, long level = 1, bool isIncludeForbid = false)
        {
            IGLReportFilterService svc = ServiceFactory.GetGLReportFilterService(ctx);
            try
            {
                // level here is a long defaulting to 1, unlike the int level parameters above;
                // isIncludeForbid defaults to false.
                return svc.GetDetailGroupBySchemeId(ctx, lSchemeId, level, isIncludeForbid);
            }
            finally
            {
                ServiceFactory.CloseService(svc);
            }
        }
    }
}
