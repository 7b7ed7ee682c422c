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
namespace Ats.DAL.Interface.DX
{
    public partial interface IIrvolcubeDALServer : IDALServer<Ats.Model.DX.Irvolcube> { }
    public partial interface IDepositquotesDALServer : IDALServer<Ats.Model.DX.Depositquotes> { }
    public partial interface IFxoDeltaParamDALServer : IDALServer<Ats.Model.DX.FxoDeltaParam> { }
}
namespace Ats.DAL.Interface.DalreTor { public partial interface ICurvesDALServer : IDALServer<Ats.Model.DalreTor.Curves> { } }
namespace Ats.DAL.Interface.DataManager.StaticData
{
    public partial interface IFloatingratesDALServer : IDALServer<Ats.Model.DataManager.StaticData.Floatingrates> { }
    public partial interface IFloatingratesvaluesDALServer : IDALServer<Ats.Model.DataManager.StaticData.Floatingratesvalues> { }
}
namespace Ats.Server
{
    public partial class IrvolcubeDALServer : DALServer<Ats.Model.DX.Irvolcube>, Ats.DAL.Interface.DX.IIrvolcubeDALServer { }
    public partial class DepositquotesDALServer : DALServer<Ats.Model.DX.Depositquotes>, Ats.DAL.Interface.DX.IDepositquotesDALServer { }
    public partial class FxoDeltaParamDALServer : DALServer<Ats.Model.DX.FxoDeltaParam>, Ats.DAL.Interface.DX.IFxoDeltaParamDALServer { }
    public partial class CurvesDALServer : DALServer<Ats.Model.DalreTor.Curves>, Ats.DAL.Interface.DalreTor.ICurvesDALServer { }
    public partial class FloatingratesDALServer : DALServer<Ats.Model.DataManager.StaticData.Floatingrates>, Ats.DAL.Interface.DataManager.StaticData.IFloatingratesDALServer { }
    public partial class FloatingratesvaluesDALServer : DALServer<Ats.Model.DataManager.StaticData.Floatingratesvalues>, Ats.DAL.Interface.DataManager.StaticData.IFloatingratesvaluesDALServer { }
}
namespace Ats.Model.DX
{
    /// <summary>One tenor (DdlnNm) of a pair's volatility surface: Bid and Ask volatilities in percent.</summary>
    public partial class DxVolsurface { public string DdlnNm { get; set; } public decimal? Bid { get; set; } public decimal? Ask { get; set; } }
    public partial class FxoDeltaParam { public string Pair { get; set; } public string Tenor { get; set; } }
    /// <summary>Deposit quote of a currency.</summary>
    public partial class Depositquotes { public string Currency { get; set; } public decimal? Bid { get; set; } public decimal? Ask { get; set; } }
}
