/*
 * Forwarders for the exchange-adjustment flow. Each method opens an IAllocateExchangeService,
 * passes its arguments through and closes the service in finally. GetVoucherUnPost and
 * GetExchangeOfCurrency take extra settings in an untyped Hashtable, and AllocateExchangeVoucher
 * takes a Dictionary<string, object>, so key names and value types are checked, if at all, only by
 * the service. The two GetExchangeBatch overloads are told apart by argument count.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm;
using Kingdee.K3.FIN.GL.Contracts;
using System.Collections;

namespace Kingdee.K3.FIN.GL.ServiceHelper
{
    public static class AllocateExchangeServiceHelper
    {
        /// <summary>
        /// 获取指定账簿下期间小于指定期间的,审核标识为'否'且业务流程状态为'审核' 的所有凭证
        /// </summary>
        public static DynamicObjectCollection GetVoucherUnPost(Context ctx, Int64 BookId, Hashtable hsPara)
        {
           // A null hsPara is not guarded here and reaches the service as null.
           IAllocateExchangeService Service = ServiceFactory.GetService<IAllocateExchangeService>(ctx);
            try
            {
                return Service.GetVoucherUnPost(ctx, BookId, hsPara);
            }
            finally
            {
                ServiceFactory.CloseService(Service);
            }
        }
 

        /// <summary>
        /// 取汇率獲取或建立汇率批次
        /// </summary>
        public static string GetExchangeBatch(Context ctx, Int64 bookId, DateTime dtRate)
        {
            // This overload is chosen when the caller passes a book id and a date. The other
            // overload takes a rate type and a standard currency instead of a book.
            IAllocateExchangeService Service = ServiceFactory.GetService<IAllocateExchangeService>(ctx);
            try
            {
                return Service.GetExchangeBatch(ctx, bookId, dtRate);
            }
            finally
            {
                ServiceFactory.CloseService(Service);
            }
        }


        /// <summary>
        /// 取汇率
        /// </summary>
        public static string GetExchangeBatch(Context ctx, Int64 RateTypeId, long StdCurrencyId, DateTime dtRate)
        {
            IAllocateExchangeService Service = ServiceFactory.GetService<IAllocateExchangeService>(ctx);
            try
            {
                // Int64 and long are the same type, so swapping RateTypeId and StdCurrencyId
                // compiles and silently passes the wrong values.
                return Service.GetExchangeBatch(ctx, RateTypeId, StdCurrencyId, dtRate);
            }
            finally
            {
                ServiceFactory.CloseService(Service);
            }
        }


        /// <summary>
        /// 获取当前账簿及汇率类型和汇率日期所对应的汇率
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        /// <param name="bookId">账簿ID</param>
        /// <param name="rateTypeId">汇率类型ID</param>
        /// <param name="dtRate">汇率日期</param>
        /// <param name="hsPara">参数</param>
        public static DynamicObjectCollection GetExchangeOfCurrency(Context ctx, long bookId, long rateTypeId, DateTime dtRate, Hashtable hsPara)
        {
            IAllocateExchangeService Service = ServiceFactory.GetService<IAllocateExchangeService>(ctx);
            try
            {
                return Service.GetExchangeOfCurrency(ctx, bookId, rateTypeId, dtRate, hsPara);
            }
            finally
            {
                ServiceFactory.CloseService(Service);
            }
        }

        /// <summary>
        /// 生成调汇凭证
        /// </summary>
        public static IOperationResult AllocateExchangeVoucher(Context ctx, Dictionary<string, object> dctPara)
        {
            IAllocateExchangeService Service = ServiceFactory.GetService<IAllocateExchangeService>(ctx);
            try
            {
                // The service's IOperationResult is returned directly, and CloseService still runs
                // before the caller sees it.
                return Service.AllocateExchangeVoucher(ctx, dctPara);
            }
            finally
            {
                ServiceFactory.CloseService(Service);
            }
        }
    }
}
