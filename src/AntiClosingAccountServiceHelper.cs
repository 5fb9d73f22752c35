/*
 * Wrappers for reversing a period close on an account book, each keyed only by acctBookId. Each of
 * the four methods opens an IAntiClosingAccountService, forwards the id, and closes the service in
 * finally. Every method is a separate round trip with its own service instance, so any sequence,
 * such as checking before reversing, is left to the caller; no method here calls another.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.FIN.GL.Common.BusinessEntity;
using Kingdee.K3.FIN.GL.Contracts;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    public static class AntiClosingAccountServiceHelper
    {
        /// <summary>
        /// The service's IOperationResult is returned without being acted on, so a failed check
        /// does not by itself block a later AntiClosingAccount call.
        /// </summary>
        public static IOperationResult AntiClosingAccountCheck(Context ctx, long acctBookId)
        {
            IAntiClosingAccountService service = ServiceFactory.GetService<IAntiClosingAccountService>(ctx);
            try
            {
                return service.AntiClosingAccountCheck(ctx, acctBookId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static IOperationResult AntiClosingAccount(Context ctx, long acctBookId)
        {
            IAntiClosingAccountService service = ServiceFactory.GetService<IAntiClosingAccountService>(ctx);
            try
            {
                return service.AntiClosingAccount(ctx, acctBookId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 反结账-反过账
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctBookId"></param>
        /// <returns></returns>
        public static IOperationResult UnPost(Context ctx, long acctBookId)
        {
            IAntiClosingAccountService service = ServiceFactory.GetService<IAntiClosingAccountService>(ctx);
            try
            {
                // Like the other three methods, only the book id is passed; which period is
                // affected is determined inside the service.
                return service.UnPost(ctx, acctBookId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 反结账-清除余额
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="acctBookId"></param>
        /// <returns></returns>
        public static IOperationResult ClearBalance(Context ctx, long acctBookId)
        {
            IAntiClosingAccountService service = ServiceFactory.GetService<IAntiClosingAccountService>(ctx);
            try
            {
                // Returns the service's IOperationResult unchanged. An exception from the service
                // still passes through the finally, so the service is closed either way.
                return service.ClearBalance(ctx, acctBookId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
