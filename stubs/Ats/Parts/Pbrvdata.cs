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
namespace Ats.Foundation.Common.FxOptionPricing.Model
{
    /// <summary>Option kinds the pricing engine knows; the aliases are the other spellings callers use.</summary>
    public enum OptionType
    {
        Vanilla, PlainVanilla = Vanilla, Normal = Vanilla,
        KnockOut, SingleBarrierKnockOutEuropean = KnockOut, KnockIn, SingleBarrierKnockInEuropean = KnockIn,
        ReverseKnockOut, SingleBarrierKnockOutReverse = ReverseKnockOut, ReverseKnockIn, SingleBarrierKnockInReverse = ReverseKnockIn,
        DoubleKnockOut, DoubleBarrierKnockOutEuropean = DoubleKnockOut, DoubleKnockIn, DoubleBarrierKnockInEuropean = DoubleKnockIn,
        KiKo, KnockInKnockOut = KiKo, KnockInOut = KiKo, KnockinKnockout = KiKo, KICODoubleBarrier = KiKo,
        OneTouch, NoTouch, DoubleNoTouch, DoubleNotouch = DoubleNoTouch, DoubleKnockOutDigital = DoubleNoTouch, DTOUCH,
        Digital, DigitalOption = Digital, EuropeanDigital = Digital, COMMODITY_DIGITAL_OPTION = Digital,
        VanillaCombinedStock, Access, MarketPrice, Payout, Printing
    }
    public enum ExType { European, EUROPEAN = European, NO = European, American, AMERICAN = American, YES = American }
    public enum DealDirection { Buy, BUY = Buy, buy = Buy, BOUGHT = Buy, Sell, SELL = Sell, sell = Sell, Bid, BID = Bid, Bide = Bid, Ask, ASK = Ask, Offer = Ask, Mid, MidPrice = Mid, BID_ASK, All, Forward, Spot, None, BANK_BUY, BANK_SELL }
    public enum BarrierDirection { Up, UP = Up, INDIRECT = Up, Down, DOWN = Down, DN = Down, DOWNDIRECT = Down, UP_IN, DOWN_IN, Up_Out, Down_Out, DownOut = Down_Out }
    public enum PricingModel
    {
        BLACK_SCHOLES, BlackScholes = BLACK_SCHOLES, BlackShols = BLACK_SCHOLES, BS_Formula = BLACK_SCHOLES, Garman = BLACK_SCHOLES,
        BARONE_ADESI_WHALEY, BINOMIAL_TREE, CRR = BINOMIAL_TREE, Cox_Rubins = BINOMIAL_TREE, BLACK_PDE, BlackPDE = BLACK_PDE, BS_PDE = BLACK_PDE, BS_MC, IanBlack, BroadieandDetemple
    }

    /// <summary>One option to price: market (S, rd, rf simple rates, V fraction, F, Points), contract (Type "Call"/"Put", K, barriers H/L, rebates, dates yyyyMMdd) and tags.</summary>
    public partial class FxArguments
    {
        public OptionType OptionType { get; set; }
        public ExType ExType { get; set; }
        public DealDirection DealDirection { get; set; }
        public PricingModel PricingModel { get; set; }
        public BarrierDirection HDirection { get; set; }
        public BarrierDirection LDirection { get; set; }
        public string Type { get; set; }
        public string Pair { get; set; }
        public string NCcy { get; set; }
        public string TradeDate { get; set; }
        public string ExpiryDate { get; set; }
        public string StartWindow { get; set; }
        public string EndWindow { get; set; }
        public string SurfaceShortname { get; set; }
        public string Code { get; set; }
        public string LegNum { get; set; }
        public string CommodityCcy { get; set; }
        public string FuturesCodeShortname { get; set; }
        public double S { get; set; }
        public double K { get; set; }
        public double V { get; set; }
        public double rd { get; set; }
        public double rf { get; set; }
        public double F { get; set; }
        public double H { get; set; }
        public double L { get; set; }
        public double P { get; set; }
        public double Points { get; set; }
        public double Rebate { get; set; }
        public double RebateL { get; set; }
        public double NotionalAmount { get; set; }
    }

    /// <summary>Premium (P) and greeks of one option, with the tags of its arguments.</summary>
    public partial class FxGreeks
    {
        public double P { get; set; }
        public double Delta { get; set; }
        public double DeltaFwd { get; set; }
        public double Gamma { get; set; }
        public double Vega { get; set; }
        public double Volga { get; set; }
        public double Theta { get; set; }
        public double Rho { get; set; }
        public double Rho_d { get; set; }
        public double Rho_f { get; set; }
        public double S { get; set; }
        public double K { get; set; }
        public double V { get; set; }
        public string Type { get; set; }
        public string Pair { get; set; }
        public string Code { get; set; }
        public string LegNum { get; set; }
        public string TradeDate { get; set; }
        public string ExpiryDate { get; set; }
        public OptionType OptionType { get; set; }
        public DealDirection DealDirection { get; set; }
    }
}
