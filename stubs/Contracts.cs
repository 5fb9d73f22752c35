// Stand-in for the service contracts that the host's application server implements. Each holds
// only the members that the helpers in src/ call, with the types taken from those calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.InputOutput;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.NetworkCtrl;
using Kingdee.BOS.Core.Permission.Objects;
using Kingdee.BOS.Core.Validation;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.FIN.Core;
using Kingdee.K3.FIN.Core.CheckAccount;
using Kingdee.K3.FIN.Core.Object.GL;
using Kingdee.K3.FIN.Core.Parameters;
using Kingdee.K3.FIN.GL.Common.BusinessEntity;
using Kingdee.K3.FIN.GL.Common.Core;
using Kingdee.K3.FIN.GL.Common.Core.CustomCheckAccount;
using Kingdee.K3.FIN.GL.Common.Core.TAccount;

namespace Kingdee.K3.FIN.GL.Contracts
{
    public interface IAccountBalanceService
    {
        int GetMaxAccountLevel(Context ctx, string acctTbl, string startAccount, string endAccount, string acctNumber);
        int GePeriodCount(Context ctx, string accountBook, string year);
        void RefreshAccountBalance(Context ctx, string accountBook, string strType);
        Tuple<int, string> GetRefreshSplitProgress(Context ctx);
        VoucherBalanceResultObject GetAccountBalance(Context ctx, VoucherBalanceObject voucherBalanceObject);
    }

    public interface IAccountBudgetService
    {
        DynamicObjectCollection GetVirtualPostTables(Context ctx, long acctBookId, string acctBookName, int year, int beginPeriod, int endPeriod);
        IOperationResult GetBudgetData(Context ctx, long acctBookId, int year, long accountId, long currencyId);
        IOperationResult SaveBudgetData(Context ctx, long acctBookId, int year, long accountId, long currencyId, int stdCurrencyScale, int stdCurrencyRoundType, List<DynamicObject> data);
    }

    public interface IAccountDistributeService
    {
        List<long> GetAccountOrg(Context ctx, long lCurrentOrgId, List<BaseDataTempTable> lstBaseDataTempTable);
        Dictionary<long, Dictionary<long, AccountDistributeObject>> GetAccount(Context ctx, long lcurrentAccTableId, int iDistType, bool bVerify);
        Dictionary<long, DistributeObject> GetDistributeAccount(Context ctx, long currentAccTableId);
        IOperationResult SaveDistributeData(Context ctx, Dictionary<string, AccountAndOrgObject> dctAccountAndOrg, long lcurrentAcctlbId, long lcurrentOrgId, int iDistType);
        IOperationResult OperateCancelDistribute(Context ctx, Dictionary<string, AccountAndOrgObject> dctAccountAndOrg, long lcurrOrgId, long currentAccTableId, int iDistType);
        bool SaveAddChildAndIsRedist(Context ctx, long lDistributeOrgid, long lUseOrgid, Dictionary<long, IsAddChildAndIsRedistObject> dctIsAddChildAndIsRedist, long lcurrentAccTableId, OperateResultCollection operateResult, int iDistType);
    }

    public interface IAcctBookCalendarService
    {
        List<Dictionary<string, string>> GetAccountPeriod(Context ctx, string accountBook, string accountCalendar, string year);
        List<Dictionary<string, string>> GetAdjustPeriod(Context ctx, string accountBook, string accountCalendar, string year);
    }

    public interface IAllocateExchangeService
    {
        DynamicObjectCollection GetVoucherUnPost(Context ctx, Int64 BookId, Hashtable hsPara);
        string GetExchangeBatch(Context ctx, Int64 bookId, DateTime dtRate);
        string GetExchangeBatch(Context ctx, Int64 RateTypeId, long StdCurrencyId, DateTime dtRate);
        DynamicObjectCollection GetExchangeOfCurrency(Context ctx, long bookId, long rateTypeId, DateTime dtRate, Hashtable hsPara);
        IOperationResult AllocateExchangeVoucher(Context ctx, Dictionary<string, object> dctPara);
    }

    public interface IAntiClosingAccountService
    {
        IOperationResult AntiClosingAccountCheck(Context ctx, long acctBookId);
        IOperationResult AntiClosingAccount(Context ctx, long acctBookId);
        IOperationResult UnPost(Context ctx, long acctBookId);
        IOperationResult ClearBalance(Context ctx, long acctBookId);
    }

    public interface IAutoTransferService
    {
        Hashtable GetAutoTransfer(Context ctx, List<string> autoTransferId);
        List<IOperationResult> CreateAutoTransferVoucher(Context ctx, List<string> autoTransferId, Dictionary<string, object> dctPara);
        DynamicObjectCollection GetBookPeriod(Context ctx, long bookId);
        DynamicObjectCollection GetTemplateBookInfo(Context ctx, List<string> templateIDLst);
    }

    public interface ICashFlowItemPreSetService
    {
        void Save(Context ctx, DynamicObjectCollection rows);
        long GetCashFlowTableIdByAccountTable(Context ctx, long tableId);
    }

    public interface ICashFlowService
    {
        List<DynamicObject> GetVoucherData(Context ctx, long voucherId);
        bool IsAllocatedCashflow(Context ctx, long voucherId);
        bool CheckVoucherCashFlowEquals(Context ctx, List<long> lstVoucherID, out List<string> lstErrorMsg);
        List<DynamicObject> GetVoucherCashFlowData(Context ctx, long voucherId);
        List<long> GetLendAccount(Context ctx, long accountTableId);
        DataTable GetNullSplitTable(Context ctx);
        void Save(Context ctx, DataTable dt, bool clearOtherCF);
        List<DataRow> GetOthersRows(Context ctx, long voucherid);
        void DeleteCashFlow(Context ctx, long voucherId);
        DataTable GetSplitResult(Context ctx, long voucherId, long accountTableId);
        DataTable GetSplitResult(Context ctx, List<DynamicObject> lstEntrys, long accountTableId);
        DynamicObjectCollection GetCashOrProfitAccount(Context ctx, TAccountFilterParameter param, IndirectItemFilter expandParam);
        DynamicObjectCollection GetSubCashOrProfitAccount(Context ctx, TAccountFilterParameter param, IndirectItemFilter expandParam);
        DynamicObjectCollection GetOppositeAccount(Context ctx, IndirectItemFilter expandParam, TAccountFilterParameter param, bool bIsDetail);
        List<long> GetVoucherID(Context ctx, TAccountFilterParameter param, IndirectItemFilter expandParam);
        int UpdateCashFlow(Context ctx, string subitemid, TAccountFilterParameter param, IndirectItemFilter expandParam);
        int PreSetting(Context ctx, TAccountFilterParameter param, List<DynamicObject> dyCol, int type);
        DynamicObjectCollection GetIndirectItem(Context ctx, TAccountFilterParameter param, IndirectItemFilter expandParam);
        DynamicObjectCollection GetFlexItemAmount(Context ctx, TAccountFilterParameter param, SelectFlexItemResult result, IndirectItemFilter expandParam);
        DynamicObjectCollection GetCurAmount(Context ctx, TAccountFilterParameter param, IndirectItemFilter expandParam);
        DynamicObjectCollection ShowIndiretItemAdjust(Context ctx, TAccountFilterParameter param);
        int SaveIndirectItemAdjust(Context ctx, DynamicObjectCollection items);
        void UpdatePLCashFlow(Context ctx, TAccountFilterParameter param);
        List<DynamicObjectCollection> GetSubItemAfterAccount(Context ctx, TAccountFilterParameter param, IndirectItemFilter expandParam, bool bIsAll);
        List<DynamicObjectCollection> GetSubItemAfterOppAccount(Context ctx, TAccountFilterParameter param, IndirectItemFilter expandParam, bool bIsDetail);
        Dictionary<long, int> GetCashFlowItemAndType(Context ctx, long lCashFlowTblId);
        Dictionary<long, int> GetCashFlowItemAndTypeByBookId(Context ctx, long lAccountBookId);
        List<long> UnableEditCashFlowIfPostedOrAduit(Context ctx, TAccountFilterParameter filter);
    }

    public interface ICashierRecheckService
    {
        IOperationResult RecheckCheck(Context ctx, long voucherId, int intOperateType);
        IOperationResult Recheck(Context ctx, long voucherId, IDictionary<long, IDictionary<string,string>> data, int intOperateType);
        IOperationResult Recheck(Context ctx, IList<long> voucherIds, int operateType);
    }

    public interface IChangeOrgService
    {
        DynamicObjectCollection GetOrgHasValidAccountBook(Context ctx, List<Int64> orgIdList);
        DynamicObjectCollection GetOrgHasUnPostVoucher(Context ctx, List<Int64> orgIdList);
        DynamicObjectCollection GetOrgVoucherAndBalanceData(Context ctx, List<Int64> orgIdList);
    }

    public interface ICheckAccountService
    {
        DynamicObjectCollection GetFlexProperty(Context ctx, List<long> accountIds);
        DynamicObjectCollection GetFlexPropertyByAcctTableID(Context ctx, long accountTableID);
        CheckingAccountDataTable GetCheckAccountResult(Context ctx, CheckSchemeFilterInfo checkSchemeFilterInfo);
        List<CheckingAccountDataTable> GetCheckAccountResultBatch(Context ctx, CheckSchemeFilterInfo checkSchemeFilterInfo);
        string GetSchemeName(Context ctx, string fID);
        DynamicObjectCollection GetSchemeNames(Context ctx, List<string> fids);
        DynamicObjectCollection GetVoucherBySourceBill(Context ctx, long bookID, List<string> fids);
        Tuple<int, string> GetCheckingProgress(Context ctx);
        DynamicObjectCollection GetSchemeInfo(Context ctx, long bookID);
        List<int> GetVoucherIDFromResult(Context ctx, CheckSchemeFilterInfo checkSchemeFilterInfo, string billTempTable);
        List<int> GetUnMatchedVoucherIDs(Context ctx, CheckSchemeFilterInfo checkSchemeFilterInfo);
        Tuple<int, string> GetUnMatchedBillAndBisVchsRecords(Context ctx, CheckSchemeFilterInfo checkSchemeFilterInfo, string billNoTempTable, Dictionary<string, string> EntryBillDataTables);
        bool IsContainGLVoucher(Context ctx, CheckSchemeFilterInfo checkSchemeFilterInfo);
        DynamicObjectCollection GetGLVoucherSource(Context ctx, CheckSchemeFilterInfo checkSchemeFilterInfo);
        List<BussinessNo> CheckBillNoVoucher(Context ctx, CheckSchemeFilterInfo checkSchemeFilterInfo, string tableName);
        List<BussinessNo> CheckBillVoucherNoAccount(Context ctx, CheckSchemeFilterInfo checkSchemeFilterInfo, string tableName);
        void DropTable(Context ctx, List<string> tableNameList);
        List<SchemeEntryInfo> GetSchemeEntryInfo(Context ctx, int fID);
        bool SaveCheckAccountResult(Context ctx, DataTable entityDataTable, CheckSchemeFilterInfo checkSchemeFilterInfo);
        bool CheckSystemParam(Context ctx, long bookID);
        IEnumerable<string> GetDeletedAccountId(Context ctx, string accountIds);
        List<long> GetChildAcctByIds(Context ctx, List<int> lstAcctIds, long lAccTblId);
        Dictionary<int, string> GetAcctNumberById(Context ctx, List<int> lstAcctIds);
        Dictionary<string, List<object>> DoCheckAccountCheck(Context ctx, string strCheckService, CheckAccountCheckParam checkParam);
    }

    public interface IClosingAccountService
    {
        IOperationResult GetBalanceCheck(Context ctx, long acctBookId);
        IOperationResult ClosingAccountCheck(Context ctx, long acctBookId, CloseBookCheckParams CheckParam);
        IOperationResult ClosingAccount(Context ctx, long acctBookId, CloseBookCheckParams CheckParam);
        Tuple<int, string> ProgressStepCheck(Context ctx, long acctBookId);
        DataTable GetBalanceCheckData(Context ctx, long acctBookId, int iCurrentYear, int iCurrentPeriod);
        bool DebitCreditCheck(Context ctx, long acctBookId);
        IOperationResult ReFillBalance(Context ctx, long acctBookId);
        List<Tuple<long, string>> GetBalControlSchemeWithoutCheckResult(Context ctx, long acctBookId, int currentYear, int currentPeriod);
    }

    public interface IContrastReportService
    {
        DynamicObjectCollection GetContrastSchemeInfoByNumber(Context ctx, string schemeNumber);
    }

    public interface ICustomCheckAccountService
    {
        CustomCheckAccountResult GetCheckAccountResult(Context ctx, CustomCheckAccountFilter checkSchemeFilterInfo);
        Tuple<int, string> GetCheckingProgress(Context ctx);
    }

    public interface ICustomCheckSchemeService
    {
        CustomCheckScheme GetCustomCheckScheme(Context ctx, long schemeId, long lActBookId);
    }

    public interface IDepositSchemeExecuteService
    {
        OperateResultCollection Execute(Context ctx, long id);
        OperateResultCollection Execute(Context ctx, List<string> lstId, string strSourceType);
        OperateResultCollection ExecuteImmediate(Context ctx, DynamicObject[] dyVouchers);
        OperateResultCollection ExecuteSynchronousUpdate(Context ctx, DynamicObject[] dyVouchers);
        OperateResultCollection CheckIsLocked(Context ctx, DynamicObject[] dyVouchers);
    }

    public interface IEndOrAntiInitService
    {
        IOperationResult Start(Context ctx, EndOrAntiInitParameters jsonParameters);
    }

    public interface IExchangeSchemeExecuteService
    {
        OperateResultCollection Execute(Context ctx, long id);
        OperateResultCollection Execute(Context ctx, List<string> lstId, string strSourceType);
    }

    public interface IFlexDetailService
    {
        int GetMaxFlexGroupCount(Context ctx, int iDefault);
        long GetFlexGroupRealCount(Context ctx, List<DetailGroup> lstDetailGroup, FlexDetailFilterObject filterObject, DynamicObject dyAcctBook);
        List<FlexItemTableObject> BuildFlexItemTableObject(List<DetailGroup> lstDetailGroup, FlexDetailFilterObject filterObject);
        string GetFlexTempTable(Context ctx, List<FlexItemTableObject> lstFlexItemTableObject, FlexDetailFilterObject filterObject, List<long> lstAcctIds, int intAcctSystemId, int intAccountOrgId, bool bIsCheckCount, ref bool blGroup);
    }

    public interface IGBEDIService
    {
        string GetPFXmlUrl(Context ctx, GBEDIParamInfo param);
        string GetGLXmlUrl(Context ctx, GBEDIParamInfo param);
        string GetFAXmlUrl(Context ctx, GBEDIParamInfo param);
        IOperationResult CheckAcctNum(Context ctx, GBEDIParamInfo param);
    }

    public interface IGLCommonService
    {
        DynamicObjectCollection GetCashFlowTableId(Context ctx);
        DynamicObjectCollection GetAccountTableId(Context ctx);
        void BulkInsert(Context ctx, System.Data.DataTable dt, string tableName);
        DynamicObjectCollection GetFlexItemProperty(Context ctx);
        DynamicObjectCollection GetAccountFlexItemId(Context ctx);
        DynamicObjectCollection GetAccountFlexItemId(Context ctx, long accountId);
        DynamicObjectCollection GetVchBillInfor(Context ctx, int acctTableID, long lBookID, string SubSystemID);
        DynamicObjectCollection GetVchBillInfor(Context ctx, int acctTableID, long lBookID, List<string> lstSubSysFilter, string SubSystemID);
        Dictionary<string, List<string>> GetAcctAndFlexs(Context ctx);
        List<NetworkCtrlResult> StartVchNetworkCtlOnServer(Context ctx, List<string> lstVch, string netCtlType, bool isBreak);
        bool AccountIsQty(Context ctx, string strNum, long lActTblId);
        List<NetworkCtrlResult> StartVchNetworkCtlOnServer(Context ctx, List<string> lstVch);
        void CloseNetworkCtlOnServer(Context ctx, List<NetworkCtrlResult> lstResult);
        DynamicObject LoadObject(Context ctx, string strFormId, long lPkId);
        DynamicObjectCollection GetVoucherBillInfor(Context ctx, int acctTableID);
        List<Tuple<int, int>> GetFirstSixPeriods(Context ctx, long bookId, int year, int period);
        DynamicObjectCollection GetAutoRate(Context ctx, long bookId, int minYear, int minPeriod, int maxYear, int maxPeriod);
        DynamicObjectCollection GetAccuracyRate(Context ctx, long bookId, int minYear, int minPeriod, int maxYear, int maxPeriod);
        Dictionary<string, DateTime> GetNextExeBuildVchTime(Context ctx, long bookId);
        List<string> GetAllDistributeFlex(Context ctx);
        List<long> GetAllContactAcct(Context ctx, long lBookId);
        int[] GetLastYearPeriod(Context ctx, long acctBookId, int currentYear, int currentPeriod);
        void BalanceRepair(Context ctx, VoucherPostParameters postParam);
        List<System.Tuple<string, string>> GetFlexInfo(Context ctx);
        Dictionary<string, List<string>> GetBookAcctFlex(Context ctx, Dictionary<string, List<string>> dctBookAcct);
        Dictionary<long, DynamicObject> GetDetailIdByEntryId(Context ctx, List<long> lstEntryId);
        Dictionary<long, List<string>> GetAcctFlexByAcctId(Context ctx, List<long> lstAcctId);
    }

    public interface IGLFlexService
    {
        long SaveFlexItemDetailID(Context ctx, DynamicObject flexObj);
        List<string> CheckFlexDetailVIsAvailable(Context ctx, long acctSystemID, long acctBookOrg, DynamicObject detailvObj, DynamicObjectCollection flexItemGroup);
        DynamicObjectCollection LoadFlexLookInfo(Context ctx, List<string> flexNumbers);
    }

    public interface IGLReportFilterService
    {
        Dictionary<string, string> GetMultiColumn(Context ctx, long acctBookId);
        DynamicObjectCollection GetMultiColumnLedgerOfAcctBook(Context ctx, long acctBookId, bool getFirst);
        DynamicObjectCollection GetNextLevelAccount(Context ctx, long acctBookId, int level, string number, bool isDetail);
        DynamicObjectCollection GetAccountCurrency(Context ctx, long acctBookId, int level, string number);
        DynamicObjectCollection GetMultiColumnCurrency(Context ctx, long multiColumnId);
        DynamicObjectCollection GetMultiColumnLedger(Context ctx, long multiColumnId);
        int GetAccountFDC(Context ctx, long acctId);
        Dictionary<string, string> GetDetailFromMultiColumn(Context ctx, long multiColumnId);
        DynamicObjectCollection QueryDetail(Context ctx, string valueSource, long acctSystemID, long acctBookOrg);
        List<String> GetDetailFromAccount(Context ctx, string balance, string startBalanceId, string endBalanceId);
        Dictionary<string, string> GetDetailFromAccount(Context ctx, string balance, long acctBookId, string startBalanceNum, string endBalanceNum, string startBalanceLevel, string endBalanceLevel, bool isFid);
        Dictionary<string, string> GetFlexFromAccount(Context ctx, List<long> lstAcctIds, bool isFid);
        Dictionary<string, string> GetAllFlexFromAccount(Context ctx, List<long> lstAcctIds, bool bIsViewForbid);
        Dictionary<string, string> GetDetailFromAccount(Context ctx, string balance, string startBalanceId, string endBalanceId, bool isFid);
        List<String> GetDetailGroup(Context ctx, string balance);
        List<String> GetFlexGroup(Context ctx, List<long> lstAcctIds);
        long GetFirstDetail(Context ctx);
        string GetDetailType(Context ctx, string valueSource, bool isFlexItemId);
        string GetFlexItemValueSource(Context ctx, string fid);
        string GetFlexValueSource(Context ctx, string fdetailid);
        List<string> GetVoucherId(Context ctx, string tableName);
        DynamicObjectCollection GetFieldData(Context ctx, string tableName, string field, string where);
        DynamicObjectCollection GetFieldDataByParam(Context ctx, string tableName, string field, string where, List<SqlParam> paras);
        Dictionary<AcctCalenderPeriodRange, DateTime> AccountCalenderPeriodRange(Context ctx, Int64 accountBookId, Int64 accountCalenderId);
        int GetAccountFlevel(Context ctx, long voucherId, long acctId);
        DynamicObjectCollection GetVoucherInfor(Context ctx, long voucherId);
        bool DetailStrategytypeStatus(Context ctx, string valueSource);
        BaseDataTypeGroupInfo GetBaseDataTypeGroupInfo(Context ctx, string formId);
        int GetCurRowDetailCnt(Context ctx, string detailId);
        string GetDetailNumFromId(Context ctx, string detailId);
        string GetSchemeId(Context ctx, string filterSchemeFormId);
        long GetDetailByValueSource(Context ctx, string strValueSource);
        Dictionary<DateTime, Tuple<int, int>> GetDctYearPeriod(Context ctx, List<string> lstDateTime, long lngCalendarId);
        Dictionary<Int64, List<string>> GetFlexGroupLookupValue(Context ctx, Int64 lId);
        List<string> GetDetailGroupBySchemeId(Context ctx, long lSchemeId, long level, bool isIncludeForbid);
    }

    public interface IGLReportService
    {
        DynamicObjectCollection GetVchOtherSideEntryByID(Context ctx, List<long> lstVoucherID);
    }

    public interface IImportCashFlow
    {
        void SaveImportCashFlow(Context ctx, DataSet ds);
        DataTable ExportCashFlowData(Context ctx, DataTable dtVch);
    }

    public interface IInitAccountService
    {
        DynamicObjectCollection GetFlexLst(Context ctx, long AccountID);
        DynamicObjectCollection GetAccountLst(Context ctx, long BookAccTblID, long CurrencyID, long BookID, bool IsData);
        DynamicObjectCollection GetDataAllAcctFlex(Context ctx, long BookID, long CurrencyID);
        DynamicObjectCollection GetCurrencyInfo(Context ctx, long CurrencyID);
        DynamicObjectCollection GetUnitConvertInfor(Context ctx);
        DynamicObjectCollection GetBookLstInfo(Context ctx, long BookID);
        OperateResultCollection ImportData(Context ctx, InputOutputParameter parameter, long BookID, long CurrencyID);
        OperateResultCollection ImportDataByOne(Context ctx, DynamicObjectCollection dyUnitInfor, DataTable dt, long BookID, long CurrencyID);
        void AcctDeleteNetControl(Context ctx, string FPKID);
        string AcctInsertNetControl(Context ctx, string BookID, string BookName, string FPKID);
    }

    public interface IInitBalanceService
    {
        List<ValidationErrorInfo> CheckBookValid(Context ctx, IEnumerable<InitBalExportParameter> parameters);
        IOperationResult CheckInitBalanceFlexItemExistData(Context ctx, DynamicObjectCollection dyCol, long iBookId);
        DataSet ExportInitBalanceTemplate(Context ctx, IEnumerable<InitBalExportParameter> parameters);
        long GetAcctFlexItem(Context ctx, long acctId);
        DynamicObjectCollection GetAllFlexItem(Context ctx);
        IEnumerable<AcctBookInfo> GetBookInfo(Context ctx, IEnumerable<long> bookIds);
        IOperationResult GetBalanceCheck(Context ctx, Dictionary<string, long> dctParam);
        IOperationResult GetInitBalanceData(Context ctx, long AcctBookID, long CurrencyID, long lAcctId, int year, int period, bool isBal);
        DynamicObjectCollection GetInitBalanceFlexItem(Context ctx, Dictionary<string, object> dctParam);
        DataSet GetFlexItemExportData(Context ctx, Dictionary<string, object> dctPara);
        DynamicObjectCollection GetFlexItemComboData(Context ctx, DynamicObjectCollection dyCol, long bookId);
        long GetFlexItemComboCount(Context ctx, IList<DetailGroup> lstDetailGroup, long bookId);
        long GetFlexItemComboCount(Context ctx, DynamicObjectCollection dyCol, long bookId);
        long GetFlexItemComboCount(Context ctx, IList<DetailGroup> lstDetailGroup, long lSchemeId, bool isFromMultiBook);
        DynamicObjectCollection GetFlexItemBaseData(Context ctx, string detailId);
        Dictionary<int, string> GetFlexItemPropertyValueSource(Context ctx);
        Dictionary<string, string> GetFlexPropertyInfo(Context ctx);
        DynamicObjectCollection GetCustomFlexItem(Context ctx, string valuSource, string[] ids);
        List<InitBalContractObject> GetInitBalContractObject(Context ctx, long BookId, long AccountId, int iCurrencyId, long DetailId);
        Dictionary<string, string> GetTemplateMustInputColNames(Context ctx, string acctBookNumber);
        IOperationResult ImportBizVchInitAmount(Context ctx, string strMakeBizVchTempTable);
        IOperationResult ImportExcelData(Context ctx, List<DataSet> dsList, List<string> bookNumbers, List<string> currencyNumbers, List<string> acctNumbers);
        IOperationResult ImportFlexInitBalance(Context ctx, DataTable dtBal, Dictionary<string, object> dctPara);
        IOperationResult SaveInitBalance(Context ctx, Dictionary<string, object> dctParam, List<DynamicObject> dyList);
        IOperationResult SaveInitBalanceFlexItem(Context ctx, Dictionary<string, object> dctParam, List<DynamicObject> dyList, Dictionary<string, List<InitBalContractObject>> dctInitBalContractObject);
        IOperationResult SaveIntiBalExchangeRate(Context ctx, long BookId, long CurrencyId, decimal dRate);
        IOperationResult SaveExchangeContractBalanceData(Context ctx, long BookId, long AccountId, int iCurrencyId, long DetailId, List<InitBalContractObject> lstInitBalContractObject);
    }

    public interface IIinitCashflowService
    {
        IOperationResult CheckBalanceEqual(Context ctx, long iBookId);
        DynamicObjectCollection GetInitCashflowData(Context ctx, long AcctbookID, long CurrencyID);
        IOperationResult SaveInitCashflowData(Context ctx, Dictionary<string, object> dctPara, IEnumerable<DynamicObject> dyData);
    }

    public interface IMulBookFlexItemsBalanceService
    {
        DynamicObjectCollection GetReportData(Context ctx, MulBookFlexItemsBalanceFilterInfo filterInfo);
        System.Data.DataTable GetAccountIsQtyUnit(Context ctx, string balances);
        int GetAccountUnitPrecious(Context ctx, long acctid);
        System.Data.DataTable GetDetailVauleSourceName(Context ctx, string DetailGroup);
    }

    public interface IMultFlexAccountDetail
    {
        string GetShemaInfo(Context ctx, string filterSchemeId);
        List<DynamicObject> GetSubTree(Context ctx, int schemaId, int nodeId);
        DynamicObject GetFirstNode(Context ctx, long schemaId);
        DynamicObjectCollection GetReportData(Context ctx, MultiAccoutFilterInfo filterInfo, bool bFlexOrderByAcct);
        DynamicObjectCollection GetAllAccountBooks(Context ctx, long ACCTTABLEID, long CURRENCYID);
        DynamicObjectCollection GetSchemeNodeRelationShips(Context ctx, long SchemeId);
        long GetMaxVirtualNodeId(Context ctx, long SchemeId);
        DynamicObjectCollection GetAllVirtualNodeNumber(Context ctx, long SchemeId);
        void InsertVirltualNodeData(Context ctx, long NodeId, long FPKID, string NodeNumber, string NodeName);
        List<string> GetStartYear(Context ctx, long SchemeId);
        string GetMinStartPeriodByYear(Context ctx, long SchemeId, int minStartYear);
        List<string> GetStartPeriodsByYear(Context ctx, long SchemeId, int minStartYear);
        void DeleteVirltualNodeData(Context ctx, long NodeId);
        void UpdateVirltualNodeData(Context ctx, long NodeId, string NodeNumber, string NodeName);
        DynamicObjectCollection GetYearPeriodRange(Context ctx, long schemeId);
        DynamicObjectCollection GetCurYearPeriodRange(Context ctx, long schemeId, string nodeLevelId);
        Dictionary<string, string> GetAllDetailFromAccount(Context ctx, string balance, bool isDocumentStatus, bool isValueSource);
        Dictionary<string, string[]> GetAllDetailInfoFromAccount(Context ctx, string balance);
        Dictionary<string, string> GetAllDetailFromAccount(Context ctx, string balance);
    }

    public interface IMultiAccountBook
    {
        List<Tuple<int, int, int, DateTime, DateTime>> GetSchemaBooksPeriodList(Context ctx, int schemaId, int nodeId);
        List<Tuple<int, int, int, DateTime, DateTime>> GetSchemaBooksPeriodList(Context ctx, int schemaId, int nodeId, bool bIsContainAdjustPeriod);
        List<TreeNode> GetSchemaNodeTree(Context ctx, int schemaId, int nodeId, string strFormId);
        DynamicObject GetFirstNode(Context ctx, long schemaId);
        DynamicObjectCollection GetReportData(Context ctx, MultiAccoutFilterInfo filterInfo, bool bFlexOrderByAcct);
        DynamicObjectCollection GetAllAccountBooks(Context ctx, long ACCTTABLEID, long CURRENCYID);
        DynamicObjectCollection GetSchemeNodeRelationShips(Context ctx, long SchemeId, string strFormId);
        long GetMaxVirtualNodeId(Context ctx, long SchemeId);
        DynamicObjectCollection GetAllVirtualNodeNumber(Context ctx, long SchemeId);
        void InsertVirltualNodeData(Context ctx, long NodeId, long FPKID, string NodeNumber, string NodeName);
        List<string> GetStartYear(Context ctx, long SchemeId);
        string GetMinStartPeriodByYear(Context ctx, long SchemeId, int minStartYear);
        List<string> GetStartPeriodsByYear(Context ctx, long SchemeId, int minStartYear);
        void DeleteVirltualNodeData(Context ctx, long NodeId);
        void UpdateVirltualNodeData(Context ctx, long NodeId, string NodeNumber, string NodeName);
        DynamicObjectCollection GetYearPeriodRange(Context ctx, long schemeId);
        Dictionary<string, List<string>> GetYearPeriodRange(Context ctx, long schemeId, bool bIsContainAdjustPeriod);
        DynamicObjectCollection GetCurYearPeriodRange(Context ctx, long schemeId);
        Tuple<List<long>, List<long>> GetRealBookIdAndAccountOrgId(Context ctx, int lSchemeId, int Nodeld, string strFormId);
        List<Tuple<int, int, int, DateTime, DateTime>> GetAllYearPeriodForMultiAccountBook(Context ctx, List<long> lstAccountBookId, bool IncludeAdjust);
        DynamicObjectCollection GetCurrectPeriodForMultiAccountBook(Context ctx, List<long> lstAccountBookId);
        bool CheckAccountbookAsScheme(Context ctx, List<long> lstAccountBookId);
    }

    public interface IMulAcctBookFlexSummary
    {
        DynamicObjectCollection GetAcctByAcctTbl(Context ctx, long schemeId, string nodeLevelName, string acctNumberWhere);
        Dictionary<string,string> GetDetailFromAllFlex(Context ctx, bool isFid);
    }

    public interface IOptionService
    {
        string GetOption(Context ctx, string key);
    }

    public interface IPLSchemeExecuteService
    {
        OperateResultCollection Execute(Context ctx, long id);
        OperateResultCollection Execute(Context ctx, List<string> lstId, string strSourceType);
    }

    public interface ISaveExChangeCFService
    {
        bool SaveExchangeCF(Context ctx, long lActBookId, long lVchId, Dictionary<long, CFAccountObj> dctCFObjs);
        string GetVoucherData(Context ctx, long lVchId);
    }

    public interface ISummaryPrintService
    {
        void DeleteVoucherSummaryInfo(Context ctx, string strTranId);
        void DeleteSummaryInfo(Context ctx, long[] lngVoucherIds);
        void SummaryVoucher(Context ctx, string[] VchIds, long acctbookId, Dictionary<SummaryPrintParams, int> level, Dictionary<SummaryPrintParams, bool> dic, string strTranId);
    }

    public interface ITAccountSplitService
    {
        int GetSelectVoucherCount(Context ctx, TAccountFilterParameter filter);
        int GetNeedSplitVoucherCount(Context ctx, TAccountFilterParameter filter);
        void Split(Context ctx, TAccountFilterParameter Filter);
        void StopSpilt(Context ctx);
        Tuple<int, string> GetSplitProgress(Context ctx);
        DynamicObjectCollection GetSummaryGroupByAccount(Context ctx, TAccountFilterParameter para);
        DynamicObjectCollection GetChildAccountData(Context ctx, TAccountFilterParameter filter, RowData rowData);
        DynamicObjectCollection GetSummaryGroupByCurrency(Context ctx, TAccountFilterParameter filter, RowData rowData);
        DynamicObjectCollection GetSummaryGroupByFlowItem(Context ctx, TAccountFilterParameter filter, RowData rowData);
        List<DynamicObject> GetAllSummaryGroupByFlowItem(Context ctx, TAccountFilterParameter filter);
        DynamicObjectCollection GetSummaryGroupByFlexItem(Context ctx, TAccountFilterParameter filter, RowData rowData, SelectFlexItemResult flexPara);
        void Save(Context ctx, TAccountFilterParameter filter, List<RowData> rowDataList);
        void ClearSplitTable(Context ctx, ClearOption option);
        Tuple<DateTime, DateTime> GetStartAndEndDate(Context ctx, TAccountFilterParameter para);
        List<NetworkCtrlResult> BeginBatchNetCtrl(Context ctx, TAccountFilterParameter filter);
        void BatchCommitNetCtrl(Context ctx, List<NetworkCtrlResult> lstResult);
        void ClearItem(Context ctx, TAccountFilterParameter filter, RowData rowData);
        DynamicObjectCollection GetNoAllocateAccounts(Context ctx, TAccountFilterParameter filter);
        List<long> GetForbbidenAccountIds(Context ctx, long lbookId);
    }

    public interface ITransferPLService
    {
        IOperationResult DeletePLVoucher(Context ctx, List<long> vchIds);
        DynamicObjectCollection GetAccountType(Context ctx, long iBookId, string strType);
        IOperationResult TransferProfitAndLoss(Context ctx, IDictionary<string, object> dctPara);
    }

    public interface IVchGroupNoService
    {
        long AutoBuildVchGroupNo(Context ctx, long bookID, long vchGroupID, int year, int period, bool IsMaxNo);
        bool CheckIsExistsSuspendNo(Context ctx, long bookID, long vchGroupID, int year, int period);
        string GetBrokenVchGroupNo(Context ctx, string tableName, long bookID, int year, int period, string[] VoucherIds);
        IOperationResult GetBrokenVchGroupNo(Context ctx, Dictionary<string, object> dctPar);
        List<int> GetVchGroupSuspendNo(Context ctx, long bookID, long vchGroupID, int year, int period, int iAutoSetFlag, int iMaxCount, bool isMaxNo);
        long[] GetNoBokenGroupNoVoucherID(Context ctx, Dictionary<string, object> dctPar);
        bool IsNeedBrokenCheek(Context ctx, long bookID);
    }

    public interface IVoucherAmortProvisionService
    {
        List<IOperationResult> VoucherAmort(Context ctx, List<int> schemeIds);
        List<IOperationResult> VoucherProvision(Context ctx, List<int> schemeIds);
        DynamicObjectCollection GetTemplateBookInfo(Context ctx, List<int> schemeIDLst);
        IEnumerable<IDataRecord> GetVoucherID(Context ctx, List<long> schemeIDLst);
    }

    public interface IVoucherArrangeService
    {
        string GetBookCurrencyYearPeriod(Context ctx, long AcctbookID);
        DynamicObjectCollection GetVchGroupSuspendVoucher(Context ctx, Dictionary<string,object> dctPara);
        Dictionary<long, long> SortVchGroupSuspengVoucher(Context ctx, Dictionary<string, object> dctPara);
        IOperationResult SaveVchGroupNo(Context ctx, Dictionary<string, object> dctPara, DynamicObjectCollection lstVchGroup);
        DynamicObjectCollection GetYearPeriod(Context ctx, Dictionary<string,object> dctPara);
        List<long> GetVchArrLogPermissionOrg(Context ctx, string formId, string strPerItemId);
    }

    public interface IVoucherCashFlowService
    {
        IOperationResult SaveCashFlow(Context ctx, IDictionary<string, object> dataPacket);
        DynamicObjectCollection LoadCashFlow(Context ctx, long voucherId);
        DynamicObjectCollection AllocateCashflow(Context ctx, long iVoucherId);
        DynamicObjectCollection AllocateCashflow(Context ctx, DynamicObjectCollection dyObj);
        DynamicObjectCollection AllocateCashflow(Context ctx, DynamicObjectCollection dyCash, DynamicObjectCollection dyPL);
        DynamicObjectCollection VoucherEntryAccountInfo(Context ctx, DynamicObjectCollection dyObj);
        DynamicObjectCollection RepeatVoucherEntry(Context ctx, DynamicObjectCollection dyObj);
        IOperationResult CheckSubItemInput(Context ctx, long iVoucherId, long iBookId, DynamicObjectCollection dyCash, DynamicObjectCollection dyPL);
        long GetCashFlowTableIdByAccountBook(Context ctx, long accountBookId);
        int CopyCashFlow(Context ctx, long Acctbookid, long oldVchId, long VchId);
    }

    public interface IVoucherCheckService
    {
        IOperationResult CheckRepeatSettleNo(Context ctx, long voucherId, IList<IDictionary<string, string>> settleInfo);
        IDictionary<string, bool> CheckStatus(Context ctx, long voucherId);
        IOperationResult HaveNotToGlVoucherOfOrg(Context ctx, long orgId);
    }

    public interface IVoucherDepositService
    {
        IOperationResult VoucherDeposit(Context ctx, IDictionary<string, object> dctPara);
        IOperationResult DespositRecordExisits(Context ctx, IDictionary<string, object> dctPara);
    }

    public interface IVoucherDespositRecordService
    {
        DynamicObjectCollection GetDespositRecord(Context ctx, List<int> rowindexs);
    }

    public interface IVoucherInvalidService
    {
        IOperationResult VoucherInvalid(Context ctx, long invaliderId, long voucherId);
        IOperationResult VoucherInvalid(Context ctx, long invaliderId, IList<long> lstAcctVoucherId);
        IOperationResult VoucherAntiInvalid(Context ctx, long invaliderId, long voucherId);
        IOperationResult VoucherAntiInvalid(Context ctx, long invaliderId, IList<long> lstAcctVoucherId);
    }

    public interface IVoucherListService
    {
        DynamicObjectCollection GetVoucherReport(Context ctx, Dictionary<string, string> dctPara);
        DynamicObjectCollection GetVoucherSort(Context ctx, Dictionary<string, object> dctPara);
        List<string> GetAccountId(Context ctx, List<string> voucherEntryId);
        DynamicObject GetVchEntryInfo(Context ctx, long VchEntryId);
        bool CheckAccountIsStartQty(Context ctx, int accountID);
        long GetUnPostVoucherIDForTest(Context ctx);
        OperateResultCollection ValidateItems(Context ctx, string[] vchid, long bookID, int year, int period);
        Dictionary<long, List<string>> GetSourceBillKeyAndIdByVoucherIds(Context ctx, List<long> lstVoucherId);
    }

    public interface IVoucherModelService
    {
        void DeleteVoucherModelType(Context ctx, string typeId);
        void UpdateVoucherModelAccountBookName(Context ctx);
    }

    public interface IVoucherPostService
    {
        OperateResultCollection VoucherPost(Context ctx, VoucherPostParameters postParam);
        IOperationResult PostVoucherWithSysPara(Context ctx, long bookId, long vchId);
        OperateResultCollection VoucherUnPost(Context ctx, VoucherPostParameters postParam);
    }

    public interface IVoucherProduceSearchService
    {
        DataSet VoucherProduceSearchExecute(Context ctx, long acctBookId, long yearAndPeriod, string iniPeriod, DynamicObject dyAcctBook, DynamicObjectCollection dyEntity, bool approveBill, bool unCreateVhcBill, string filter, string orderby);
    }

    public interface IVoucherTemplateService
    {
        OperateResultCollection ResetBackData(Context ctx, List<string> tmplIDLst);
        OperateResultCollection SyncVchTemplateMulti(Context ctx, List<string> lstVchTemplateId);
        IOperationResult CopyTemplateFilterRow(Context ctx, string oldID, string newID);
        IOperationResult CopyTemplateAccountRow(Context ctx, string oldID, string newID);
        IOperationResult CopyVchGroup(Context ctx, DynamicObject dyVchTpl);
        IOperationResult CreateNewAcctMap(Context ctx, DynamicObject currRowDataCopy, int lastRowIndex, long acctTableId);
        IOperationResult CopyTmplAcctEntryFilterRow(Context ctx, string oldID, string newID);
        IOperationResult CheckTmplBookRepeat(Context ctx, string tmplID, string sourceBill, string acctTableID, string acctOrgID, List<long> books);
        OperateResultCollection UpdateTemplateForbid(Context ctx, List<string> templateIDs);
        bool IsExistGeneralTemplate(Context ctx, string sourceBillKey, string acctTableID, string acctOrgID, bool isForbidOk);
        List<string> GetGeneralTemplateBillKey(Context ctx, string acctTableID);
        List<TemplateBillKey> GetSpecificTemplateBillKey(Context ctx, string acctTableID);
        DynamicObjectCollection GetVchTemplateGroupInfor(Context ctx, List<string> billFormKeyLst, string acctTableID);
        List<DynamicObject> GetVchTemplateInfor(Context ctx, string billFormKey, string acctTableID, string bookID);
        void UpdateVchTemplateExpanation(Context ctx, List<string> expanation, List<string> fEntryID);
        Dictionary<string, List<long>> GetTemplateAllAcctInfo(Context ctx, string strTemplateId);
        Dictionary<string, List<long>> GetTemplateEntryAcctInfoByFacctMapBillNo(Context ctx, List<string> lstFacctMapBillNo);
        void DelUselessAcctInfo(Context ctx);
    }
}

namespace Kingdee.K3.FIN.Contracts
{
    public interface IBuildVoucherService
    {
        void BuildVoucher(Context ctx, BizVchMakeSchemeInfor buildVoucherScheme);
        void CancelBuildVoucherProgress(Context ctx, string transactionID);
        VoucherProgressInfo GetBuildVoucherProgress(Context ctx, string transactionID);
    }

    public interface IBusinessVoucherService
    {
        BizVchTplFilter GetBizVchTplFilter(Context ctx, BizVchTplFilter dataRule);
        void SaveBizVchTplFilter(Context ctx, BizVchTplFilter dataRule);
        DataTable GetFactorInfor(Context ctx);
        DynamicObjectCollection GetSubSysClass(Context ctx, string formId);
        IOperationResult CreateIniBusinessVoucher(Context ctx, List<MakeIniBizVchParaInfor> makePara);
        string CreateGLIniBalance(Context ctx, MakeGlIniBalanceInfor para);
        DynamicObject GetAcctBookByBizVoucherID(Context ctx, string bizVoucherID);
        DynamicObjectCollection GetRateDecimalCollection(Context ctx, string[] voucherIDs);
        bool CheckBizSysHaveIniBalance_AR(Context ctx, DateTime date, long acctSys, long acctOrg);
        bool CheckBizSysHaveIniBalance_AP(Context ctx, DateTime date, long acctSys, long acctOrg);
        bool CheckBizSysHaveIniBalance_CN(Context ctx, DateTime date, long acctSys, long acctOrg);
        bool CheckBizSysHaveIniBalance_FA(Context ctx, DateTime date, long acctSys, long acctOrg);
        bool CheckBizSysHaveIniBalance_HS(Context ctx, DateTime date, long acctSys, long acctOrg);
        bool CheckBizSysHaveIniBalance_CB(Context ctx, DateTime date, long acctSys, long acctOrg);
        IOperationResult CreateBusinessVoucher(Context ctx, VchSelectBookInfor bookInfor);
        IOperationResult CreateBizAndGLVoucher(Context ctx, VchSelectBookInfor bookInfor);
        VoucherGenerateInfo GetVoucherGenerateProgress(string transactionID);
        void CancelVoucherGenerateProgress(Context ctx, string transactionID);
    }

    public interface IGLVoucherService
    {
        IOperationResult CreateGlVoucher(Context ctx, long businessVchID);
        IOperationResult CreateGlVoucher(Context ctx, VchSelectBookInfor bookInfo);
        IOperationResult CreateGlVoucherOnly(Context ctx, VchSelectBookInfor bookInfor);
        VoucherGenerateInfo GetVoucherGenerateProgress(string transactionID);
        void CancelVoucherGenerateProgress(Context ctx, string transactionID);
    }
}
