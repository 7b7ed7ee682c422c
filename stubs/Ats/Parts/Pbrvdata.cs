// Stand-in for Ats data classes and data-access interfaces the platform's reference-data and price services read (added by brvdata)
using Ats.DAL.Interface;

namespace Ats.DAL.Interface.Common { public partial interface IAdbchoicesvaluesDALServer : IDALServer<Ats.Model.Common.Adbchoicesvalues> { } }
namespace Ats.DAL.Interface.Settlement { public partial interface IYmSystemStatusDALServer : IDALServer<Ats.Model.Settlement.YmSystemStatus> { } }
namespace Ats.DAL.Interface.YG
{
    public partial interface IYgSymbolRtDALServer : IDALServer<Ats.Model.YG.YgSymbolRt> { }
    public partial interface IYgSymbolFxRtDALServer : IDALServer<Ats.Model.YG.YgSymbolFxRt> { }
}

namespace Ats.Server
{
    public partial class AdbchoicesvaluesDALServer : DALServer<Ats.Model.Common.Adbchoicesvalues>, Ats.DAL.Interface.Common.IAdbchoicesvaluesDALServer { }
    public partial class YmSystemStatusDALServer : DALServer<Ats.Model.Settlement.YmSystemStatus>, Ats.DAL.Interface.Settlement.IYmSystemStatusDALServer { }
    public partial class YgSymbolRtDALServer : DALServer<Ats.Model.YG.YgSymbolRt>, Ats.DAL.Interface.YG.IYgSymbolRtDALServer { }
    public partial class YgSymbolFxRtDALServer : DALServer<Ats.Model.YG.YgSymbolFxRt>, Ats.DAL.Interface.YG.IYgSymbolFxRtDALServer { }
}

namespace Ats.Model.Common { public partial class Adbchoicesvalues { public string Shortname { get; set; } } }
namespace Ats.Model.Order { public partial class YmAccount { public string AccountType { get; set; } public string ParentCode { get; set; } } }
namespace Ats.Model.YG
{
    public partial class YgPair { public int? FwdswaptospotadjPctg { get; set; } public int? PointtospotadjPctg { get; set; } }
    public partial class YgSymbolRt { public decimal SymbolId { get; set; } }
    public partial class YgSymbolFxRt { public decimal SymbolId { get; set; } }
}
namespace Ats.Model.YG
{
    /// <summary>One price adjustment: for a modifiers group (blank: all), pair and instrument group (blank: all) and kind (Type: Spot, Fwd, Scoup, Spread ...).</summary>
    public partial class YgModifiers
    {
        public string ModifiersgroupShortname { get; set; }
        public string Location { get; set; }
        public string Pair { get; set; }
        public string Instrumentgroup { get; set; }
        public string Type { get; set; }
        public decimal? Bidmodifier { get; set; }
        public decimal? Askmodifier { get; set; }
        public int Order { get; set; }
    }
}
namespace Ats.DAL.Interface.Pricing { public partial interface IExtOfrPriceDALServer : IDALServer<Ats.Model.Pricing.ExtOfrPrice> { } }
namespace Ats.Server { public partial class ExtOfrPriceDALServer : DALServer<Ats.Model.Pricing.ExtOfrPrice>, Ats.DAL.Interface.Pricing.IExtOfrPriceDALServer { } }
namespace Ats.Model.Pricing
{
    /// <summary>Term code of a forward/swap rate quoted by tenor (blank: spot, or a dated rate with Exdat).</summary>
    public partial class ExtOfrPrice { public string Trm_Cd { get; set; } }
}
