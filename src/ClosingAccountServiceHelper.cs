/*
 * Forwards general-ledger closing operations (trial balance data, pre-close checks, closing,
 * progress, debit/credit checks, balance refill and balance-control schemes) to an
 * IClosingAccountService, and closes the service in a finally block after each call.
 * ClosingAccount also refuses to close a book that is already closing. It keeps a list of book ids
 * in the "GL" cache for the context's database under one key, adds the book before calling the
 * service and removes it afterwards. All of those cache reads and writes happen under one static
 * lock object, so they are serialized within the process. The other methods neither read nor
 * change that list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Validation;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Resource;
using Kingdee.BOS.Util;
using Kingdee.K3.FIN.GL.Common.Core;
using Kingdee.K3.FIN.GL.Contracts;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    /// <summary>
    /// 结账服务类帮助类
    /// </summary>
    public static class ClosingAccountServiceHelper
    {
        // Guards the read, check, add and write of the cached list of books that are closing.
        private static readonly object closingBookListLock = new object();

        /// <summary>
        /// 获取试算平衡数据源
        /// </summary>
        /// <param name="ctx">会话上下文</param>
        /// <param name="acctBookId">账簿id</param>
        /// <returns></returns>
        public static IOperationResult GetBalanceCheck(Context ctx, long acctBookId)
        {
            IClosingAccountService service = ServiceFactory.GetService<IClosingAccountService>(ctx);
            try
            {
                // Forwards the book id and returns the service's operation result unchanged.
                return service.GetBalanceCheck(ctx, acctBookId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 结账前检查
        /// </summary>
        /// <param name="ctx">会话上下文</param>
        /// <param name="acctBookId">账簿id</param>
        /// <param name="CheckParam">结账参数</param>
        /// <returns></returns>
        public static IOperationResult ClosingAccountCheck(Context ctx, long acctBookId, CloseBookCheckParams CheckParam)
        {
            IClosingAccountService service = ServiceFactory.GetService<IClosingAccountService>(ctx);
            try
            {
                // Does not consult the closing list, so a pre-close check can run while the same
                // book is being closed.
                return service.ClosingAccountCheck(ctx, acctBookId, CheckParam);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 结账服务
        /// </summary>
        /// <param name="ctx">会话上下文</param>
        /// <param name="acctBookId">账簿id</param>
        /// <param name="CheckParam">结账参数</param>
        /// <returns></returns>
        public static IOperationResult ClosingAccount(Context ctx, long acctBookId, CloseBookCheckParams CheckParam)
        {
            //账簿结账防重数据的key
            string cacheTableName = "CurrentClosingBookList";
            // Stays null when nothing usable is cached; the null check before the add then starts
            // a new list.
            List<long> acctBookIDs = null;
            // bookRegistered turns true only once this book has been registered in the cache, so
            // the finally block unregisters only what this call added. A rejected duplicate
            // therefore never removes the other run's entry.
            bool bookRegistered = false;
            // The service is obtained before the try block, so if GetService throws, the finally
            // block with its cache cleanup never runs and nothing has been registered.
            IClosingAccountService service = ServiceFactory.GetService<IClosingAccountService>(ctx);
            try
            {
                lock (closingBookListLock)
                {
                    //如果账簿正在结账，则提示不允许重复结账
                    object objValue = CacheUtil.GetCache(ctx.DBId, "GL", cacheTableName);
                    // Any cached value that is not a List<long> is treated as no list, and is
                    // overwritten below by a new list that holds only this book.
                    if (null != objValue && objValue is List<long>)
                    {
                        acctBookIDs = objValue as List<long>;
                        //如果该账簿正在结账，则返回失败结果
                        if (acctBookIDs.Contains(acctBookId))
                        {
                            // The book is loaded only to put its Number into the message; this
                            // read happens while the lock is held.
                            DynamicObject objAcctBook = GLCommonServiceHelper.LoadObject(ctx, "BD_AccountBook", acctBookId);
                            string msg = string.Format(ResManager.LoadKDString("账簿【{0}】的结账任务正在后台执行，请不要重复结账!", "0034856000022149", SubSystemType.FIN), objAcctBook["Number"].ToString());
                            OperationResult result = new OperationResult();
                            ValidationErrorInfo errorInfo = new ValidationErrorInfo(
                                "",
                                "",
                                0,
                                0,
                                "GL",
                                msg,
                                ResManager.LoadKDString("重复结账检查", "0034856000022150", SubSystemType.FIN), ErrorLevel.Error);
                            // The rejection is an unsuccessful result with one error entry rather
                            // than an exception, and service.ClosingAccount is never called for
                            // it.
                            result.IsSuccess = false;
                            result.ValidationErrors.Add(errorInfo);
                            // Returning inside the lock releases it; the finally block still runs,
                            // but because bookRegistered is false it only closes the service.
                            return result;
                        }
                    }
                    if (null == acctBookIDs)
                    {
                        acctBookIDs = new List<long>();
                    }
                    // Example: the cache holds [101] and book 205 arrives, so the list becomes
                    // [101, 205] and is written back; a second call for 205 would then hit the
                    // duplicate branch.
                    acctBookIDs.Add(acctBookId);
                    // The entry is cleared and then set again to store the list. The read, check, add
                    // and write steps run under one lock, so two concurrent calls cannot both pass.
                    CacheUtil.ClearCache(ctx.DBId, "GL", cacheTableName);
                    CacheUtil.SetCache(ctx.DBId, "GL", cacheTableName, acctBookIDs);
                    bookRegistered = true;
                }

                // The actual closing runs outside the lock, so a long close of one book does not
                // block other books from registering or finishing.
                return service.ClosingAccount(ctx, acctBookId, CheckParam);
            }
            finally
            {
                // The cached list is read again here instead of using the local reference, because
                // other calls may have rewritten the cache entry while this book was closing.
                if (bookRegistered)
                {
                    lock (closingBookListLock)
                    {
                        object objValue = CacheUtil.GetCache(ctx.DBId, "GL", cacheTableName);
                        if (null != objValue && objValue is List<long>)
                        {
                            acctBookIDs = objValue as List<long>;
                            // If the entry or the id has vanished, nothing is written back.
                            // Example: with [101, 205] cached, book 205 finishing leaves [101],
                            // and when the last book finishes an empty list is stored.
                            if (acctBookIDs.Contains(acctBookId))
                            {
                                acctBookIDs.Remove(acctBookId);
                                CacheUtil.ClearCache(ctx.DBId, "GL", cacheTableName);
                                CacheUtil.SetCache(ctx.DBId, "GL", cacheTableName, acctBookIDs);
                            }
                        }
                    }
                }
                // Runs last on every path: success, exception or duplicate rejection, after any
                // unregistering.
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取结账进度检查的结果
        /// </summary>
        /// <param name="ctx">会话上下文环境</param>
        /// <param name="acctBookId">账簿id</param>
        /// <returns></returns>
        public static Tuple<int, string> ProgressStepCheck(Context ctx, long acctBookId)
        {
            IClosingAccountService service = ServiceFactory.GetService<IClosingAccountService>(ctx);
            try
            {
                // Forwards the book id; the int and string of the tuple are passed through as the
                // service returns them.
                return service.ProgressStepCheck(ctx, acctBookId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取试算平衡检查的数据
        /// </summary>
        /// <param name="ctx">会话上下文</param>
        /// <param name="acctBookId">账簿id</param>
        /// <param name="iCurrentYear">当前年度</param>
        /// <param name="iCurrentPeriod">当前期间</param>
        /// <returns></returns>
        public static DataTable GetBalanceCheckData(Context ctx, long acctBookId, int iCurrentYear, int iCurrentPeriod)
        {
            IClosingAccountService service = ServiceFactory.GetService<IClosingAccountService>(ctx);
            try
            {
                // Year and period are forwarded as plain ints, with no range checking in this
                // helper.
                return service.GetBalanceCheckData(ctx, acctBookId, iCurrentYear, iCurrentPeriod);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 凭证借贷平衡检查
        /// </summary>
        /// <param name="ctx">会话上下文</param>
        /// <param name="acctBookId">账簿id</param>
        /// <returns>true表示有数据</returns>
        public static bool DebitCreditCheck(Context ctx, long acctBookId)
        {
            IClosingAccountService service = ServiceFactory.GetService<IClosingAccountService>(ctx);
            try
            {
                // The boolean comes straight from the service.
                return service.DebitCreditCheck(ctx, acctBookId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 重新计算余额
        /// </summary>
        /// <param name="ctx">会话上下文</param>
        /// <param name="acctBookId">当前账簿ID</param>
        /// <returns></returns>
        public static IOperationResult ReFillBalance(Context ctx, long acctBookId)
        {
            IClosingAccountService service = ServiceFactory.GetService<IClosingAccountService>(ctx);
            try
            {
                // Unlike ClosingAccount, this is not guarded by the closing-book list, so it can
                // run while the book is closing.
                return service.ReFillBalance(ctx, acctBookId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取余额控制方案以及对应的查核结果信息
        /// </summary>
        /// <param name="ctx">会话上下文</param>
        /// <param name="acctBookId">账簿Id</param>
        /// <param name="currentYear">当前年</param>
        /// <param name="currentPeriod">当前期间</param>
        /// <returns>如果不存在查核记录，则返回方案名称，存在则返回空，数组的第二个成员为方案编码</returns>
        public static List<Tuple<long, string>> GetBalControlSchemeWithoutCheckResult(Context ctx, long acctBookId, int currentYear, int currentPeriod)
        {
            IClosingAccountService service = ServiceFactory.GetService<IClosingAccountService>(ctx);
            try
            {
                // Returns the service's list of tuples without filtering or copying it.
                return service.GetBalControlSchemeWithoutCheckResult(ctx, acctBookId, currentYear, currentPeriod);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

    }
}
