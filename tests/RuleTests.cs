/*
 * Checks the behaviour the service helpers add on top of plain forwarding. It covers how failures
 * are reported or rethrown, which opening-balance member a subsystem code selects, how id lists
 * become a table parameter, and how an out flag set by the server comes back. Each test scripts
 * the stub ApplicationServer with Answer for the context's DBId and calls one helper. It then
 * reads ApplicationServer.Log for that DBId to see which contract member ran, with which
 * arguments, and whether the service was closed afterwards.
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
using Kingdee.K3.FIN.GL.Common.BusinessEntity;
using Kingdee.K3.FIN.GL.Contracts;
using Stubs;
using Xunit;

namespace Kingdee.K3.FIN.GL.ServiceHelper.Tests
{
    /// <summary>The rules that helpers hold themselves, beside the forwarding that JobTests covers.</summary>
    public class RuleTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own context; answers
        /// and the call log are both looked up by its DBId.
        /// </summary>
        private readonly Context ctx = Job.NewContext();

        [Fact]
        public void AFailedPostOrUnpostComesBackAsOneFatalResult()
        {
            Func<Context, VoucherPostParameters, OperateResultCollection>[] helpers = { VoucherPostServiceHelper.VoucherPost, VoucherPostServiceHelper.VoucherUnPost };
            foreach (string member in new[] { "VoucherPost", "VoucherUnPost" })
            {
                // Both members throw an exception that wraps an inner one, so the assertions can
                // check that the result message carries both the outer and the inner text.
                ApplicationServer.Answer<IVoucherPostService>(ctx.DBId, member, args => throw new InvalidOperationException("Posting failed.", new ArgumentException("Period is closed.")));
            }

            foreach (Func<Context, VoucherPostParameters, OperateResultCollection> helper in helpers)
            {
                OperateResult result = Assert.Single(helper(ctx, new VoucherPostParameters()));

                Assert.Equal(MessageType.FatalError, result.MessageType);
                // Post and unpost report under the same name, so the same literal is expected from
                // both helpers.
                Assert.Equal("凭证过账", result.Name);
                Assert.Contains("Posting failed.", result.Message);
                Assert.Contains("Period is closed.", result.Message);
            }
            // Exactly one call is logged per helper, and each service was closed even though it
            // threw.
            Assert.Equal(2, ApplicationServer.Log(ctx.DBId).Count(call => call.Closed));
        }

        [Fact]
        public void ASingleVoucherPostLetsTheFailureThrough()
        {
            ApplicationServer.Answer<IVoucherPostService>(ctx.DBId, "PostVoucherWithSysPara", args => throw new InvalidOperationException("Posting failed."));

            // Unlike VoucherPost, this helper does not turn the failure into a result, so the
            // exception reaches the caller.
            Assert.Throws<InvalidOperationException>(() => VoucherPostServiceHelper.PostVoucherWithSysPara(ctx, 1, 2));
            Assert.True(Assert.Single(ApplicationServer.Log(ctx.DBId)).Closed);
        }

        [Fact]
        public void ABuildFailureReachesTheCallerAndTheServiceIsClosed()
        {
            ApplicationServer.Answer<IBuildVoucherService>(ctx.DBId, "BuildVoucher", args => throw new InvalidOperationException("Build failed."));

            Assert.Throws<InvalidOperationException>(() => BuildVoucherServiceHelper.BuildVoucher(ctx, new BizVchMakeSchemeInfor()));
            Assert.True(Assert.Single(ApplicationServer.Log(ctx.DBId)).Closed);
        }

        /// <summary>
        /// Codes map to members: 5 to AR, 6 to AP, 8 to CN, FA in either case to FA, 22 to HS and
        /// CB to CB.
        /// </summary>
        [Theory]
        [InlineData("5", "CheckBizSysHaveIniBalance_AR")]
        [InlineData("6", "CheckBizSysHaveIniBalance_AP")]
        [InlineData("8", "CheckBizSysHaveIniBalance_CN")]
        [InlineData("FA", "CheckBizSysHaveIniBalance_FA")]
        [InlineData("fa", "CheckBizSysHaveIniBalance_FA")]
        [InlineData("22", "CheckBizSysHaveIniBalance_HS")]
        [InlineData("CB", "CheckBizSysHaveIniBalance_CB")]
        public void EachSubsystemReachesItsOwnOpeningBalanceCheck(string sysID, string member)
        {
            DateTime date = new DateTime(2026, 1, 1);
            ApplicationServer.Answer<IBusinessVoucherService>(ctx.DBId, member, args => true);

            Assert.True(BusinessVoucherServiceHelper.CheckBizSysHaveIniBalance(ctx, sysID, date, 3, 4));

            ApplicationServer.Call call = Assert.Single(ApplicationServer.Log(ctx.DBId));
            Assert.Equal(member, call.Member);
            // The helper forwards the two numbers as long, so 3 and 4 must be expected as 3L and
            // 4L, because a boxed int never equals a boxed long.
            Assert.Equal(new object[] { ctx, date, 3L, 4L }, call.Args);
            Assert.True(call.Closed);
        }

        [Fact]
        public void AnUnknownSubsystemHasNoOpeningBalanceAndCallsNothing()
        {
            // Code 7 matches none of the mapped codes, so the helper answers false without opening
            // any service.
            Assert.False(BusinessVoucherServiceHelper.CheckBizSysHaveIniBalance(ctx, "7", DateTime.Today, 3, 4));
            Assert.Empty(ApplicationServer.Log(ctx.DBId));
        }

        [Fact]
        public void FieldDataByIdsSendsTheIdsAsOneTableParameter()
        {
            // Three cases in log order: two ids, an empty list and null.
            foreach (List<long> ids in new[] { new List<long> { 3, 4 }, new List<long>(), null })
            {
                GLReportFilterServiceHelper.GetFieldDataByUDT(ctx, "T_BD_ACCOUNT", "FNUMBER", "FID IN (SELECT FID FROM @FID)", ids);
            }

            List<ApplicationServer.Call> log = ApplicationServer.Log(ctx.DBId);
            Assert.All(log, call => Assert.Equal("GetFieldDataByParam", call.Member));
            Assert.Equal(new object[] { "T_BD_ACCOUNT", "FNUMBER", "FID IN (SELECT FID FROM @FID)" }, log[0].Args.Skip(1).Take(3));
            // Args[4] holds the parameter list; for {3, 4} it has one @FID table parameter whose
            // value is the ids as a long array.
            SqlParam param = Assert.Single((List<SqlParam>)log[0].Args[4]);
            Assert.Equal("@FID", param.Name);
            Assert.Equal(KDDbType.udt_inttable, param.DbType);
            Assert.Equal(new long[] { 3, 4 }, param.Value);
            // An empty list and null both send no parameter list at all.
            Assert.Null(log[1].Args[4]);
            Assert.Null(log[2].Args[4]);
        }

        [Fact]
        public void TheFlexTempTableHandsBackTheGroupFlagTheServerSets()
        {
            ApplicationServer.Answer<IFlexDetailService>(ctx.DBId, "GetFlexTempTable", args =>
            {
                // Index 7 is the out isGroup slot, after ctx, the three objects, the two numbers
                // and the bool. The stub sets it as the server would, and it builds the table name
                // from args[4], the 1 passed below, giving TMP_FLEX_1.
                args[7] = true;
                return "TMP_FLEX_" + args[4];
            });

            string table = FlexDetailServiceHelper.GetFlexTempTable(ctx, new List<FlexItemTableObject>(), new FlexDetailFilterObject(), new List<long>(), 1, 100, true, out bool isGroup);

            Assert.Equal("TMP_FLEX_1", table);
            Assert.True(isGroup);
        }
    }
}
