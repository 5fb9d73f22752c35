/*
 * Runs one xUnit fact per helper class, each driving a single helper through Job.Check. The
 * arguments to Job.Check are the service contract type, the contract member name, the canned
 * answer (left out for members that return nothing), a lambda making the helper call on the given
 * context, and the arguments the contract member must receive, in order. Reference-typed inputs
 * are built once and passed both to the helper and as expected arguments, so the same object must
 * arrive. Where the expected list is longer than what the lambda passes, the helper itself
 * supplies the extra trailing values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.Contracts;
using Kingdee.K3.FIN.Core;
using Kingdee.K3.FIN.Core.Parameters;
using Kingdee.K3.FIN.GL.Common.BusinessEntity;
using Kingdee.K3.FIN.GL.Common.Core;
using Kingdee.K3.FIN.GL.Common.Core.CustomCheckAccount;
using Kingdee.K3.FIN.GL.Contracts;
using Xunit;

namespace Kingdee.K3.FIN.GL.ServiceHelper.Tests
{
    /// <summary>
    /// One test a job: a helper of each class reaches its contract with the caller's arguments,
    /// hands back the server's answer and closes the service.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void AccountBalance()
        {
            // The caller passes three strings, but the contract must receive a fourth, empty
            // string added by the helper.
            Job.Check<IAccountBalanceService>("GetMaxAccountLevel", 4, ctx => AccountBalanceServiceHelper.GetMaxAccountLevel(ctx, "T1", "1001", "2999"), "T1", "1001", "2999", "");
        }

        [Fact]
        public void AccountBudget()
        {
            // The helper takes the year as an int between two long ids; expecting 2026 as an int
            // catches any widening on the way.
            Job.Check<IAccountBudgetService>("GetBudgetData", new OperationResult(), ctx => AccountBudgetServiceHelper.GetBudgetData(ctx, 11L, 2026, 1001L, 1L), 11L, 2026, 1001L, 1L);
        }

        [Fact]
        public void AccountDistribute()
        {
            Dictionary<long, Dictionary<long, AccountDistributeObject>> accounts = new Dictionary<long, Dictionary<long, AccountDistributeObject>>();
            // The helper is called with two arguments, and the contract must also get true as a
            // third that the helper adds.
            Job.Check<IAccountDistributeService>("GetAccount", accounts, ctx => AccountDistributeServiceHelper.GetAccount(ctx, 5L, 2), 5L, 2, true);
        }

        [Fact]
        public void AcctBookCalendar()
        {
            List<Dictionary<string, string>> periods = new List<Dictionary<string, string>>();
            Job.Check<IAcctBookCalendarService>("GetAdjustPeriod", periods, ctx => AcctBookCalendarServiceHelper.GetAdjustPeriod(ctx, "B1", "C1", "2026"), "B1", "C1", "2026");
        }

        [Fact]
        public void AllocateExchange()
        {
            // One DateTime value serves as both the helper argument and the expected argument, so
            // the date must pass through unchanged.
            DateTime date = new DateTime(2026, 12, 31);
            Job.Check<IAllocateExchangeService>("GetExchangeBatch", "RB-1", ctx => AllocateExchangeServiceHelper.GetExchangeBatch(ctx, 3L, date), 3L, date);
        }

        [Fact]
        public void AntiClosingAccount()
        {
            Job.Check<IAntiClosingAccountService>("AntiClosingAccount", new OperationResult(), ctx => AntiClosingAccountServiceHelper.AntiClosingAccount(ctx, 9L), 9L);
        }

        [Fact]
        public void AutoTransfer()
        {
            // Both the id list and the parameter dictionary are expected as the very instances the
            // caller built.
            List<string> ids = new List<string> { "AT1" };
            Dictionary<string, object> para = new Dictionary<string, object>();
            Job.Check<IAutoTransferService>("CreateAutoTransferVoucher", new List<IOperationResult>(), ctx => AutoTransferServiceHelper.CreateAutoTransferVoucher(ctx, ids, para), ids, para);
        }

        [Fact]
        public void BuildVoucher()
        {
            Job.Check<IBuildVoucherService>("GetBuildVoucherProgress", new VoucherProgressInfo(), ctx => BuildVoucherServiceHelper.GetBuildVoucherProgress(ctx, "tx-1"), "tx-1");
        }

        [Fact]
        public void BusinessVoucher()
        {
            // The first two checks cover one member returning a collection and one returning a
            // string.
            Job.Check<IBusinessVoucherService>("GetSubSysClass", new DynamicObjectCollection(), ctx => BusinessVoucherServiceHelper.GetSubSysClass(ctx, "AR_Bill"), "AR_Bill");
            MakeGlIniBalanceInfor para = new MakeGlIniBalanceInfor();
            Job.Check<IBusinessVoucherService>("CreateGLIniBalance", "", ctx => BusinessVoucherServiceHelper.CreateGLIniBalance(ctx, para), para);
            DateTime date = new DateTime(2026, 1, 1);
            // All five variants share the signature (Context, DateTime, long, long) and return
            // bool, so one loop checks them all.
            Func<Context, DateTime, long, long, bool>[] variants = { BusinessVoucherServiceHelper.CheckBizSysHaveIniBalance_HS, BusinessVoucherServiceHelper.CheckBizSysHaveIniBalance_FA, BusinessVoucherServiceHelper.CheckBizSysHaveIniBalance_CN, BusinessVoucherServiceHelper.CheckBizSysHaveIniBalance_AP, BusinessVoucherServiceHelper.CheckBizSysHaveIniBalance_AR };
            foreach (Func<Context, DateTime, long, long, bool> variant in variants)
            {
                // The contract member name is taken from variant.Method.Name, so each helper must
                // call the contract member that bears its own name. The int literals 3 and 4
                // become longs through the delegate's parameter types, which is why 3L and 4L are
                // expected.
                Job.Check<IBusinessVoucherService>(variant.Method.Name, true, ctx => variant(ctx, date, 3, 4), date, 3L, 4L);
            }
        }

        [Fact]
        public void CashFlowItemPreSet()
        {
            // The answer 40L is different from the input 4L, so this check shows the helper
            // returns the server's value rather than echoing its argument.
            Job.Check<ICashFlowItemPreSetService>("GetCashFlowTableIdByAccountTable", 40L, ctx => CashFlowItemPreSetServiceHelper.GetCashFlowTableIdByAccountTable(ctx, 4L), 4L);
        }

        [Fact]
        public void CashFlow()
        {
            Job.Check<ICashFlowService>("IsAllocatedCashflow", true, ctx => CashFlowServiceHelper.IsAllocatedCashflow(ctx, 8L), 8L);
        }

        [Fact]
        public void CashierRecheck()
        {
            IList<long> ids = new List<long> { 1, 2 };
            // The second argument stays an int, unlike the long ids in the list.
            Job.Check<ICashierRecheckService>("Recheck", new OperationResult(), ctx => CashierRecheckServiceHelper.Recheck(ctx, ids, 1), ids, 1);
        }

        [Fact]
        public void ChangeOrg()
        {
            List<long> orgs = new List<long> { 100 };
            // An empty DynamicObjectCollection as the answer checks that the helper hands back
            // exactly the server's instance, even when it is empty.
            Job.Check<IChangeOrgService>("GetOrgHasUnPostVoucher", new DynamicObjectCollection(), ctx => ChangeOrgServiceHelper.GetOrgHasUnPostVoucher(ctx, orgs), orgs);
        }

        [Fact]
        public void CheckAccount()
        {
            // A plain string answer is passed back for scheme "S1".
            Job.Check<ICheckAccountService>("GetSchemeName", "Bank check", ctx => CheckAccountServiceHelper.GetSchemeName(ctx, "S1"), "S1");
        }

        [Fact]
        public void ClosingAccount()
        {
            // The book id is long while year and period are ints, and the expected list keeps
            // those types.
            Job.Check<IClosingAccountService>("GetBalanceCheckData", new DataTable(), ctx => ClosingAccountServiceHelper.GetBalanceCheckData(ctx, 7L, 2026, 12), 7L, 2026, 12);
        }

        [Fact]
        public void ContrastReport()
        {
            Job.Check<IContrastReportService>("GetContrastSchemeInfoByNumber", new DynamicObjectCollection(), ctx => ContrastReportServiceHelper.GetContrastSchemeInfoByNumber(ctx, "CR01"), "CR01");
        }

        [Fact]
        public void CustomCheckAccount()
        {
            // No expected arguments follow the lambda: the helper passes nothing beyond the
            // context. The answer is a Tuple<int, string>.
            Job.Check<ICustomCheckAccountService>("GetCheckingProgress", Tuple.Create(50, "half"), ctx => CustomCheckAccountServiceHelper.GetCheckingProgress(ctx));
        }

        [Fact]
        public void CustomCheckScheme()
        {
            // Two long ids are forwarded in the same order, 2 then 3.
            Job.Check<ICustomCheckSchemeService>("GetCustomCheckScheme", new CustomCheckScheme(), ctx => CustomCheckSchemeServiceHelper.GetCustomCheckScheme(ctx, 2L, 3L), 2L, 3L);
        }

        [Fact]
        public void DepositSchemeExecute()
        {
            DynamicObject[] vouchers = { new DynamicObject() };
            // Because DynamicObject[] converts to object[], passing vouchers directly would be
            // taken as the whole expected-argument array. Wrapping it in new object[] makes the
            // array itself the single expected argument.
            Job.Check<IDepositSchemeExecuteService>("ExecuteImmediate", new OperateResultCollection(), ctx => DepositSchemeExecuteServiceHelper.ExecuteImmediate(ctx, vouchers), new object[] { vouchers });
        }

        [Fact]
        public void EndOrAntiInit()
        {
            EndOrAntiInitParameters parameters = new EndOrAntiInitParameters();
            // The parameters object built here must reach the contract's Start member as the same
            // instance.
            Job.Check<IEndOrAntiInitService>("Start", new OperationResult(), ctx => EndOrAntiInitServiceHelper.Start(ctx, parameters), parameters);
        }

        [Fact]
        public void ExchangeSchemeExecute()
        {
            List<string> ids = new List<string> { "E1" };
            // The id list and the "GL" string are forwarded in that order.
            Job.Check<IExchangeSchemeExecuteService>("Execute", new OperateResultCollection(), ctx => ExchangeSchemeExecuteServiceHelper.Execute(ctx, ids, "GL"), ids, "GL");
        }

        [Fact]
        public void FlexDetail()
        {
            // The int 5 goes in and a different int, 8, comes back, so echoing the argument would
            // not pass.
            Job.Check<IFlexDetailService>("GetMaxFlexGroupCount", 8, ctx => FlexDetailServiceHelper.GetMaxFlexGroupCount(ctx, 5), 5);
        }

        [Fact]
        public void GBEDI()
        {
            GBEDIParamInfo param = new GBEDIParamInfo();
            // The same GBEDIParamInfo instance must reach CheckAcctNum.
            Job.Check<IGBEDIService>("CheckAcctNum", new OperationResult(), ctx => GBEDIServiceHelper.CheckAcctNum(ctx, param), param);
        }

        [Fact]
        public void GLCommon()
        {
            // The form id string and the long id are forwarded as given.
            Job.Check<IGLCommonService>("LoadObject", new DynamicObject(), ctx => GLCommonServiceHelper.LoadObject(ctx, "BD_AccountBook", 7L), "BD_AccountBook", 7L);
        }

        [Fact]
        public void GLFlex()
        {
            DynamicObject flex = new DynamicObject();
            // A long answer of 100 is returned for the saved DynamicObject.
            Job.Check<IGLFlexService>("SaveFlexItemDetailID", 100L, ctx => GLFlexServiceHelper.SaveFlexItemDetailID(ctx, flex), flex);
        }

        [Fact]
        public void GLReportFilter()
        {
            // Only the id is passed to the helper. The contract must also receive 0, an empty
            // string and false, all filled in by the helper.
            Job.Check<IGLReportFilterService>("GetNextLevelAccount", new DynamicObjectCollection(), ctx => GLReportFilterServiceHelper.GetNextLevelAccount(ctx, 7L), 7L, 0, "", false);
        }

        [Fact]
        public void GLReport()
        {
            List<long> vouchers = new List<long> { 1 };
            // The voucher id list is forwarded as the same instance.
            Job.Check<IGLReportService>("GetVchOtherSideEntryByID", new DynamicObjectCollection(), ctx => GLReportServiceHelper.GetVchOtherSideEntryByID(ctx, vouchers), vouchers);
        }

        [Fact]
        public void GLVoucher()
        {
            // The helper's name and the contract member differ: CreateBusinessVoucher must call
            // CreateGlVoucher.
            Job.Check<IGLVoucherService>("CreateGlVoucher", new OperationResult(), ctx => GLVoucherServiceHelper.CreateBusinessVoucher(ctx, 55L), 55L);
        }

        [Fact]
        public void ImportCashFlow()
        {
            DataTable vouchers = new DataTable();
            // The input DataTable and the answer are different instances, so the check can tell
            // the forwarded table from the returned one.
            Job.Check<IImportCashFlow>("ExportCashFlowData", new DataTable(), ctx => ImportCashFlowServiceHelper.ExportCashFlowData(ctx, vouchers), vouchers);
        }

        [Fact]
        public void InitAccount()
        {
            // Three long ids are passed through, and the helper appends false as a fourth
            // argument.
            Job.Check<IInitAccountService>("GetAccountLst", new DynamicObjectCollection(), ctx => InitAccountServiceHelper.GetAccountLst(ctx, 1L, 2L, 3L), 1L, 2L, 3L, false);
        }

        [Fact]
        public void InitBalance()
        {
            // The decimal 6.5m must reach the contract as a decimal, after the two long ids.
            Job.Check<IInitBalanceService>("SaveIntiBalExchangeRate", new OperationResult(), ctx => InitBalanceServiceHelper.SaveIntiBalExchangeRate(ctx, 1L, 2L, 6.5m), 1L, 2L, 6.5m);
        }

        [Fact]
        public void InitCashflow()
        {
            // Two long ids go through to the contract in the order given.
            Job.Check<IIinitCashflowService>("GetInitCashflowData", new DynamicObjectCollection(), ctx => InitCashflowServiceHelper.GetInitCashflowData(ctx, 1L, 2L), 1L, 2L);
        }

        [Fact]
        public void MulBookFlexItemsBalance()
        {
            // An int answer of 2 comes back for the long id 3.
            Job.Check<IMulBookFlexItemsBalanceService>("GetAccountUnitPrecious", 2, ctx => MulBookFlexItemsBalanceServiceHelper.GetAccountUnitPrecious(ctx, 3L), 3L);
        }

        [Fact]
        public void MultFlexAccountDetail()
        {
            // The contract member is called GetShemaInfo, and the helper of the same name forwards
            // "F1".
            Job.Check<IMultFlexAccountDetail>("GetShemaInfo", "scheme", ctx => MultFlexAccountDetailServiceHelper.GetShemaInfo(ctx, "F1"), "F1");
        }

        [Fact]
        public void MultiAccountBook()
        {
            List<long> books = new List<long> { 1, 2 };
            // The book id list must reach CheckAccountbookAsScheme unchanged.
            Job.Check<IMultiAccountBook>("CheckAccountbookAsScheme", true, ctx => MultiAccountBookServiceHelper.CheckAccountbookAsScheme(ctx, books), books);
        }

        [Fact]
        public void Option()
        {
            // The option key is forwarded as given, and the string answer comes back.
            Job.Check<IOptionService>("GetOption", "on", ctx => OptionServiceHelper.GetOption(ctx, "GL.AutoPost"), "GL.AutoPost");
        }

        [Fact]
        public void PLSchemeExecute()
        {
            // A single long scheme id is forwarded, and a result collection comes back.
            Job.Check<IPLSchemeExecuteService>("Execute", new OperateResultCollection(), ctx => PLSchemeExecuteServiceHelper.Execute(ctx, 5L), 5L);
        }

        [Fact]
        public void SaveExChangeCF()
        {
            Dictionary<long, CFAccountObj> flows = new Dictionary<long, CFAccountObj>();
            // The two long ids and the flow dictionary are expected in the order the helper takes
            // them.
            Job.Check<ISaveExChangeCFService>("SaveExchangeCF", true, ctx => SaveExChangeCFServiceHelper.SaveExchangeCF(ctx, 1L, 2L, flows), 1L, 2L, flows);
        }

        [Fact]
        public void SummaryPrint()
        {
            string[] vouchers = { "V1" };
            Dictionary<SummaryPrintParams, int> level = new Dictionary<SummaryPrintParams, int>();
            Dictionary<SummaryPrintParams, bool> dic = new Dictionary<SummaryPrintParams, bool>();
            // No answer is given because SummaryVoucher returns nothing. The check still covers
            // all five arguments, including both dictionaries keyed by SummaryPrintParams.
            Job.Check<ISummaryPrintService>("SummaryVoucher", ctx => SummaryPrintServiceHelper.SummaryVoucher(ctx, vouchers, 1L, level, dic, "tx"), vouchers, 1L, level, dic, "tx");
        }

        [Fact]
        public void TAccountSplit()
        {
            TAccountFilterParameter filter = new TAccountFilterParameter();
            // The filter object goes in and an int count comes back.
            Job.Check<ITAccountSplitService>("GetSelectVoucherCount", 12, ctx => TAccountSplitServiceHelper.GetSelectVoucherCount(ctx, filter), filter);
        }

        [Fact]
        public void TransferPL()
        {
            IDictionary<string, object> para = new Dictionary<string, object>();
            // The dictionary is typed as IDictionary, the same type the helper takes.
            Job.Check<ITransferPLService>("TransferProfitAndLoss", new OperationResult(), ctx => TransferPLServiceHelper.TransferProfitAndLoss(ctx, para), para);
        }

        [Fact]
        public void VchGroupNo()
        {
            string[] vouchers = { "V1", "V2" };
            // Five arguments of mixed types, a string, a long, two ints and a string array, must
            // arrive in order.
            Job.Check<IVchGroupNoService>("GetBrokenVchGroupNo", "3,5", ctx => VchGroupNoServiceHelper.GetBrokenVchGroupNo(ctx, "T_GL_VOUCHER", 1L, 2026, 12, vouchers), "T_GL_VOUCHER", 1L, 2026, 12, vouchers);
        }

        [Fact]
        public void VoucherAmortProvision()
        {
            List<int> schemes = new List<int> { 1 };
            // The scheme list holds ints, not longs.
            Job.Check<IVoucherAmortProvisionService>("VoucherAmort", new List<IOperationResult>(), ctx => VoucherAmortProvisionServiceHelper.VoucherAmort(ctx, schemes), schemes);
        }

        [Fact]
        public void VoucherArrange()
        {
            // The answer is a period written as a string.
            Job.Check<IVoucherArrangeService>("GetBookCurrencyYearPeriod", "2026.12", ctx => VoucherArrangeServiceHelper.GetBookCurrencyYearPeriod(ctx, 1L), 1L);
        }

        [Fact]
        public void VoucherCashFlow()
        {
            // Three long ids go in and an int count comes back.
            Job.Check<IVoucherCashFlowService>("CopyCashFlow", 4, ctx => VoucherCashFlowServiceHelper.CopyCashFlow(ctx, 1L, 2L, 3L), 1L, 2L, 3L);
        }

        [Fact]
        public void VoucherCheck()
        {
            // The answer is a Dictionary<string, bool> returned as the same instance.
            Job.Check<IVoucherCheckService>("CheckStatus", new Dictionary<string, bool>(), ctx => VoucherCheckServiceHelper.CheckStatus(ctx, 5L), 5L);
        }

        [Fact]
        public void VoucherDeposit()
        {
            IDictionary<string, object> para = new Dictionary<string, object>();
            // As in TransferPL, the parameter dictionary is passed as IDictionary.
            Job.Check<IVoucherDepositService>("VoucherDeposit", new OperationResult(), ctx => VoucherDepositServiceHelper.VoucherDeposit(ctx, para), para);
        }

        [Fact]
        public void VoucherDespositRecord()
        {
            List<int> rows = new List<int> { 0 };
            // The row index list holds ints.
            Job.Check<IVoucherDespositRecordService>("GetDespositRecord", new DynamicObjectCollection(), ctx => VoucherDespositRecordServiceHelper.GetDespositRecord(ctx, rows), rows);
        }

        [Fact]
        public void VoucherInvalid()
        {
            IList<long> vouchers = new List<long> { 7 };
            // The long id comes before the list of voucher ids.
            Job.Check<IVoucherInvalidService>("VoucherInvalid", new OperationResult(), ctx => VoucherInvalidServiceHelper.VoucherInvalid(ctx, 1L, vouchers), 1L, vouchers);
        }

        [Fact]
        public void VoucherList()
        {
            string[] vouchers = { "V1" };
            // The string array comes first, ahead of the long id, the year and the period.
            Job.Check<IVoucherListService>("ValidateItems", new OperateResultCollection(), ctx => VoucherListServiceHelper.ValidateItems(ctx, vouchers, 1L, 2026, 12), vouchers, 1L, 2026, 12);
        }

        [Fact]
        public void VoucherModel()
        {
            // No answer is given because this member returns nothing; only the forwarded "T1" is
            // checked.
            Job.Check<IVoucherModelService>("DeleteVoucherModelType", ctx => VoucherModelServiceHelper.DeleteVoucherModelType(ctx, "T1"), "T1");
        }

        [Fact]
        public void VoucherPost()
        {
            VoucherPostParameters parameters = new VoucherPostParameters();
            // The post parameters object is forwarded, and a result collection comes back.
            Job.Check<IVoucherPostService>("VoucherPost", new OperateResultCollection(), ctx => VoucherPostServiceHelper.VoucherPost(ctx, parameters), parameters);
        }

        [Fact]
        public void VoucherProduceSearch()
        {
            DynamicObject book = new DynamicObject();
            DynamicObjectCollection entity = new DynamicObjectCollection();
            // The helper is called with seven arguments, but the contract must receive nine: the
            // helper appends two empty strings after the two bools.
            Job.Check<IVoucherProduceSearchService>("VoucherProduceSearchExecute", new DataSet(), ctx => VoucherProduceSearchServiceHelper.VoucherProduceSearchExecute(ctx, 1L, 202612L, "2026.1", book, entity, true, false), 1L, 202612L, "2026.1", book, entity, true, false, "", "");
        }

        [Fact]
        public void VoucherTemplate()
        {
            // The two template keys must arrive in order, "OLD" before "NEW".
            Job.Check<IVoucherTemplateService>("CopyTemplateFilterRow", new OperationResult(), ctx => VoucherTemplateServiceHelper.CopyTemplateFilterRow(ctx, "OLD", "NEW"), "OLD", "NEW");
        }
    }
}
