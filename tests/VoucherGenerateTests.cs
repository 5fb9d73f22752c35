/*
 * Checks how VoucherGenerateServiceHelper routes each selected book to a voucher-creating service
 * by its GenerateType. It also checks how a cancel reaches both services and stops later
 * generation, and how generation from business vouchers treats every book. The constructor resets
 * the static cancel flag and scripts all four creating members to return an empty OperationResult.
 * Scheme builds the input, and Dispose clears the flag again so that a cancelling test leaves
 * later ones unaffected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.FIN.Contracts;
using Kingdee.K3.FIN.Core;
using Stubs;
using Xunit;

namespace Kingdee.K3.FIN.GL.ServiceHelper.Tests
{
    /// <summary>
    /// The cancel flag of VoucherGenerateServiceHelper is static, so every test that generates
    /// stays in this class, whose tests run one after another, and resets it.
    /// </summary>
    public class VoucherGenerateTests : IDisposable
    {
        private readonly Context ctx = Job.NewContext();

        public VoucherGenerateTests()
        {
            VoucherGenerateServiceHelper.IsCancelGenerate = false;
            // One shared answer serves all four members, since the tests only count results and
            // read the log, never what a result contains.
            Func<object[], object> answer = args => new OperationResult();
            ApplicationServer.Answer<IBusinessVoucherService>(ctx.DBId, "CreateBusinessVoucher", answer);
            ApplicationServer.Answer<IBusinessVoucherService>(ctx.DBId, "CreateBizAndGLVoucher", answer);
            ApplicationServer.Answer<IGLVoucherService>(ctx.DBId, "CreateGlVoucherOnly", answer);
            ApplicationServer.Answer<IGLVoucherService>(ctx.DBId, "CreateGlVoucher", answer);
        }

        public void Dispose()
        {
            VoucherGenerateServiceHelper.IsCancelGenerate = false;
        }

        /// <summary>
        /// Builds a scheme with one selected book per given type, in the order given.
        /// </summary>
        private static BizVchMakeSchemeInfor Scheme(params string[] types)
        {
            return new BizVchMakeSchemeInfor { SelectBooks = types.Select(type => new VchSelectBookInfor { GenerateType = type }).ToList() };
        }

        [Fact]
        public void EachBookGoesToTheServiceOfItsGenerationType()
        {
            // Type 0 goes to CreateBusinessVoucher, 1 to CreateGlVoucherOnly and 2 to
            // CreateBizAndGLVoucher. Type 9 matches none, so four books give three calls and three
            // results.
            BizVchMakeSchemeInfor scheme = Scheme("0", "1", "2", "9");

            List<IOperationResult> results = VoucherGenerateServiceHelper.VoucherGenerate(ctx, scheme);

            List<ApplicationServer.Call> calls = ApplicationServer.Log(ctx.DBId);
            Assert.Equal(new[] { "IBusinessVoucherService.CreateBusinessVoucher", "IGLVoucherService.CreateGlVoucherOnly", "IBusinessVoucherService.CreateBizAndGLVoucher" }, calls.Select(call => call.Contract + "." + call.Member));
            for (int i = 0; i < 3; i++)
            {
                // Calls follow book order, and each call gets only the context and its own book.
                Assert.Equal(new object[] { ctx, scheme.SelectBooks[i] }, calls[i].Args);
                Assert.True(calls[i].Closed);
            }
            Assert.Equal(3, results.Count);
        }

        [Fact]
        public void CancelReachesBothServicesAndStopsGeneration()
        {
            // Cancel sends the transaction id to the business-voucher service first, then to the
            // ledger-voucher service, and sets the static flag.
            VoucherGenerateServiceHelper.CancelVoucherGenerateProgress(ctx, "tx-9");

            Assert.Equal(new[] { "IBusinessVoucherService", "IGLVoucherService" }, ApplicationServer.Log(ctx.DBId).Select(call => call.Contract));
            Assert.All(ApplicationServer.Log(ctx.DBId), call => Assert.Equal(new object[] { ctx, "tx-9" }, call.Args));
            // With the flag set, generation returns no results and makes no call, so the log still
            // holds only the two cancel calls.
            Assert.Empty(VoucherGenerateServiceHelper.VoucherGenerate(ctx, Scheme("0", "1", "2")));
            Assert.Equal(2, ApplicationServer.Log(ctx.DBId).Count);
        }

        [Fact]
        public void GenerationFromBusinessVouchersMakesLedgerVouchersForEveryBook()
        {
            // Type 9 is included to show that this path ignores the type: both books reach
            // CreateGlVoucher in order, giving two results.
            BizVchMakeSchemeInfor scheme = Scheme("0", "9");

            List<IOperationResult> results = VoucherGenerateServiceHelper.VoucherGenerateFromBiz(ctx, scheme);

            Assert.Equal(2, results.Count);
            Assert.Equal(scheme.SelectBooks, ApplicationServer.Log(ctx.DBId).Where(call => call.Member == "CreateGlVoucher").Select(call => call.Args[1]));
        }
    }
}
