/*
 * Registers computed answers for several service contract members under the context's database id.
 * It then calls the GL helpers for the period count, closing, voucher generation and posting, and
 * prints each result. Finally it prints every call the server logged, with its arguments. Answers
 * must be registered before the helper calls that reach them. The closing answer calls the closing
 * helper again from inside itself, to show what a second, overlapping close returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.Contracts;
using Kingdee.K3.FIN.Core;
using Kingdee.K3.FIN.Core.Parameters;
using Kingdee.K3.FIN.GL.Common.Core;
using Kingdee.K3.FIN.GL.Contracts;
using Kingdee.K3.FIN.GL.ServiceHelper;
using Stubs;

namespace Example
{
    /// <summary>
    /// A caller of the helpers, logged on to the stand-in application server.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            Context ctx = new Context { DBId = "example" };

            // The host's part: the server's answers, each computed from the call's arguments.
            ApplicationServer.Answer<IAccountBalanceService>(ctx.DBId, "GePeriodCount", args => (string)args[1] == "1001" ? 12 : 0);
            // args[2] is the primary key, so loading id 100 yields a book whose Number is
            // BOOK-100.
            ApplicationServer.Answer<IGLCommonService>(ctx.DBId, "LoadObject", args =>
            {
                DynamicObject book = new DynamicObject();
                book["Number"] = "BOOK-" + args[2];
                return book;
            });
            // Set only when the ClosingAccount answer runs, so it stays null until the first close
            // below reaches the server; the print that reads it depends on that order.
            IOperationResult refused = null;
            ApplicationServer.Answer<IClosingAccountService>(ctx.DBId, "ClosingAccount", args =>
            {
                // While this close runs, a second caller asks to close the same book.
                refused = ClosingAccountServiceHelper.ClosingAccount(ctx, (long)args[1], (CloseBookCheckParams)args[2]);
                // Success is reported for any positive book id, so the close of book 100 comes
                // back successful.
                return new OperationResult { IsSuccess = (long)args[1] > 0 };
            });
            // One answer serves all three creator members, and it succeeds only when the second
            // argument is a VchSelectBookInfor.
            Func<object[], object> generated = args => new OperationResult { IsSuccess = args[1] is VchSelectBookInfor };
            ApplicationServer.Answer<IBusinessVoucherService>(ctx.DBId, "CreateBusinessVoucher", generated);
            ApplicationServer.Answer<IBusinessVoucherService>(ctx.DBId, "CreateBizAndGLVoucher", generated);
            ApplicationServer.Answer<IGLVoucherService>(ctx.DBId, "CreateGlVoucherOnly", generated);
            ApplicationServer.Answer<IVoucherPostService>(ctx.DBId, "VoucherPost", args =>
            {
                throw new InvalidOperationException("The voucher's period is closed.", new ArgumentException("Period 2026.12 of book " + ctx.DBId + " is closed."));
            });

            Console.WriteLine("Periods of book 1001 in 2026: " + AccountBalanceServiceHelper.GePeriodCount(ctx, "1001", "2026"));

            IOperationResult closed = ClosingAccountServiceHelper.ClosingAccount(ctx, 100, new CloseBookCheckParams());
            Console.WriteLine("Close of book 100: success=" + closed.IsSuccess);
            // Reads the first validation error, so the overlapping close must have come back with
            // at least one.
            Console.WriteLine("Second close of book 100 while it runs: success=" + refused.IsSuccess + ", " + refused.ValidationErrors[0].Title + ": " + refused.ValidationErrors[0].Message);

            BizVchMakeSchemeInfor scheme = new BizVchMakeSchemeInfor
            {
                SelectBooks = new[] { "0", "1", "2", "9" }.Select(type => new VchSelectBookInfor { GenerateType = type }).ToList()
            };
            List<IOperationResult> results = VoucherGenerateServiceHelper.VoucherGenerate(ctx, scheme);
            // Only logged members whose names start with Create are counted, which leaves out
            // LoadObject and the period and close calls.
            IEnumerable<string> creators = ApplicationServer.Log(ctx.DBId).Where(call => call.Member.StartsWith("Create")).Select(call => call.Contract + "." + call.Member);
            Console.WriteLine("Generation over types 0, 1, 2, 9: " + results.Count + " results, from " + string.Join(", ", creators));

            // Single throws unless the post returns exactly one OperateResult.
            OperateResult posted = VoucherPostServiceHelper.VoucherPost(ctx, new VoucherPostParameters()).Single();
            // Indexes the second line of Message, so the message must span at least two lines.
            Console.WriteLine("Post where the server throws: " + posted.MessageType + " '" + posted.Name + "': " + posted.Message.Split(Environment.NewLine)[0] + " / " + posted.Message.Split(Environment.NewLine)[1]);

            Console.WriteLine("Calls the server received:");
            foreach (ApplicationServer.Call call in ApplicationServer.Log(ctx.DBId))
            {
                // Context arguments print as ctx and null ones as null, so each logged call fits
                // on one readable line.
                IEnumerable<object> args = call.Args.Select(arg => arg is Context ? "ctx" : arg ?? "null");
                Console.WriteLine("  " + call.Contract + "." + call.Member + "(" + string.Join(", ", args) + ") closed=" + call.Closed);
            }
        }
    }
}
