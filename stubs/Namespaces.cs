// Namespaces that src/ imports but that hold no type the helpers need: declared empty so the
// imports compile.
namespace Kingdee.BOS.BusinessEntity.FlexService { }
namespace Kingdee.BOS.Core { }
namespace Kingdee.BOS.Core.Bill { }
namespace Kingdee.BOS.Core.Metadata.FormElement { }
namespace Kingdee.BOS.Core.Report { }
namespace Kingdee.BOS.Core.SqlBuilder { }
namespace Kingdee.BOS.Log { }
namespace Kingdee.BOS.Orm { }
