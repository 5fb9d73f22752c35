/*
 * Forwards voucher group numbering requests to an IVchGroupNoService from ServiceFactory. Each
 * method gets a new instance and closes it in a finally block, so nothing carries over between
 * calls. Several methods declare optional parameters whose defaults are applied at the call site
 * and then forwarded to the service.
 */
namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    using Kingdee.BOS;
    using Kingdee.BOS.Core.DynamicForm;
    using Kingdee.K3.FIN.GL.Contracts;
    using System.Collections.Generic;

    public static class VchGroupNoServiceHelper
    {
        /// <summary>
        /// IsMaxNo defaults to false; C# compiles optional defaults into each caller, so changing
        /// the default here affects callers only once they are rebuilt.
        /// </summary>
        public static long AutoBuildVchGroupNo(Context ctx, long bookID, long vchGroupID, int year, int period, bool IsMaxNo = false)
        {
            IVchGroupNoService service = ServiceFactory.GetService<IVchGroupNoService>(ctx);
            try
            {
                return service.AutoBuildVchGroupNo(ctx, bookID, vchGroupID, year, period, IsMaxNo);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Takes the same book, group, year and period keys as AutoBuildVchGroupNo and returns the
        /// service's bool unchanged.
        /// </summary>
        public static bool CheckIsExistsSuspendNo(Context ctx, long bookID, long vchGroupID, int year, int period)
        {
            IVchGroupNoService service = ServiceFactory.GetService<IVchGroupNoService>(ctx);
            try
            {
                return service.CheckIsExistsSuspendNo(ctx, bookID, vchGroupID, year, period);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The defaults are forwarded as given: table name "T_GL_VOUCHER", book id 0, year 0,
        /// period 0, and no voucher ids.
        /// </summary>
        public static string GetBrokenVchGroupNo(Context ctx, string tableName = "T_GL_VOUCHER", long bookID = 0L, int year = 0, int period = 0, string[] VoucherIds = null)
        {
            IVchGroupNoService service = ServiceFactory.GetService<IVchGroupNoService>(ctx);
            try
            {
                return service.GetBrokenVchGroupNo(ctx, tableName, bookID, year, period, VoucherIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// This overload and the one above can both take a single reference argument after ctx;
        /// GetBrokenVchGroupNo(ctx) binds to the string-returning one with all defaults, while
        /// GetBrokenVchGroupNo(ctx, null) binds here because C# prefers the candidate that needs no
        /// default arguments.
        /// </summary>
        public static IOperationResult GetBrokenVchGroupNo(Context ctx, Dictionary<string, object> dctPar)
        {
            IVchGroupNoService service = ServiceFactory.GetService<IVchGroupNoService>(ctx);
            try
            {
                return service.GetBrokenVchGroupNo(ctx, dctPar);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// A call such as GetVchGroupSuspendNo(ctx, b, g, y, p) forwards iAutoSetFlag 0, iMaxCount
        /// 10 and isMaxNo false. These defaults are fixed at each caller when it is compiled.
        /// </summary>
        public static List<int> GetVchGroupSuspendNo(Context ctx, long bookID, long vchGroupID, int year, int period, int iAutoSetFlag = 0, int iMaxCount = 10, bool isMaxNo = false)
        {
            IVchGroupNoService service = ServiceFactory.GetService<IVchGroupNoService>(ctx);
            try
            {
                return service.GetVchGroupSuspendNo(ctx, bookID, vchGroupID, year, period, iAutoSetFlag, iMaxCount, isMaxNo);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The dictionary is passed on as is, and the returned long array is not copied.
        /// </summary>
        public static long[] GetNoBokenGroupNoVoucherID(Context ctx, Dictionary<string, object> dctPar)
        {
            IVchGroupNoService service = ServiceFactory.GetService<IVchGroupNoService>(ctx);
            try
            {
                return service.GetNoBokenGroupNoVoucherID(ctx, dctPar);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Only the book id reaches the service; the bool comes back unchanged.
        /// </summary>
        public static bool IsNeedBrokenCheek(Context ctx, long bookID)
        {
            IVchGroupNoService service = ServiceFactory.GetService<IVchGroupNoService>(ctx);
            try
            {
                return service.IsNeedBrokenCheek(ctx, bookID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
