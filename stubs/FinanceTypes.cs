// Stand-in for the data types of the host's finance module (filters, parameters, result
// objects) that the helpers hand through to the application server. They are empty but for the
// members that src/ calls.
using System.Collections.Generic;

namespace Kingdee.K3.FIN.Core
{
    public class BizVchTplFilter
    {
    }

    public class EndOrAntiInitParameters
    {
    }

    public class MakeGlIniBalanceInfor
    {
    }

    public class MakeIniBizVchParaInfor
    {
    }

    public class SummaryPrintParams
    {
    }

    public class TemplateBillKey
    {
    }

    public class VoucherGenerateInfo
    {
    }

    public class VoucherProgressInfo
    {
    }

    /// <summary>A voucher-making scheme: the books selected for generation.</summary>
    public class BizVchMakeSchemeInfor
    {
        public List<VchSelectBookInfor> SelectBooks { get; set; }
    }

    /// <summary>A selected book; GenerateType "0" makes business vouchers, "1" ledger vouchers, "2" both.</summary>
    public class VchSelectBookInfor
    {
        public string GenerateType { get; set; }
    }
}

namespace Kingdee.K3.FIN.Core.Parameters
{
    public class VoucherPostParameters
    {
    }
}

namespace Kingdee.K3.FIN.Core.Object.GL
{
    public class AcctBookInfo
    {
    }

    public class InitBalContractObject
    {
    }
}

namespace Kingdee.K3.FIN.Core.CheckAccount
{
    public class BussinessNo
    {
    }

    public class CheckAccountCheckParam
    {
    }

    public class CheckSchemeFilterInfo
    {
    }

    public class CheckingAccountDataTable
    {
    }

    public class SchemeEntryInfo
    {
    }
}

namespace Kingdee.K3.FIN.GL.Common.Core
{
    public class AcctCalenderPeriodRange
    {
    }

    public class BaseDataTypeGroupInfo
    {
    }

    public class CFAccountObj
    {
    }

    public class CloseBookCheckParams
    {
    }

    public class IndirectItemFilter
    {
    }

    public class MulBookFlexItemsBalanceFilterInfo
    {
    }

    public class MultiAccoutFilterInfo
    {
    }

    public class SelectFlexItemResult
    {
    }

    public class TAccountFilterParameter
    {
    }
}

namespace Kingdee.K3.FIN.GL.Common.Core.CustomCheckAccount
{
    public class CustomCheckAccountFilter
    {
    }

    public class CustomCheckAccountResult
    {
    }

    public class CustomCheckScheme
    {
    }
}

namespace Kingdee.K3.FIN.GL.Common.Core.TAccount
{
    public class ClearOption
    {
    }

    public class RowData
    {
    }
}

namespace Kingdee.K3.FIN.GL.Common.BusinessEntity
{
    public class AccountAndOrgObject
    {
    }

    public class AccountDistributeObject
    {
    }

    public class DetailGroup
    {
    }

    public class DistributeObject
    {
    }

    public class FlexDetailFilterObject
    {
    }

    public class FlexItemTableObject
    {
    }

    public class GBEDIParamInfo
    {
    }

    public class InitBalExportParameter
    {
    }

    public class IsAddChildAndIsRedistObject
    {
    }

    public class VoucherBalanceObject
    {
    }

    public class VoucherBalanceResultObject
    {
    }
}
