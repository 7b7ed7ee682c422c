// Stand-in for the Ats option pricing data classes and enums (Ats.Foundation.Common.FxOptionPricing.Model)
using System.Collections.Generic;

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
        Digital, DigitalOption = Digital, EuropeanDigital = Digital, COMMODITY_DIGITAL_OPTION = Digital, Payout = Digital,
        VanillaCombinedStock, Access, MarketPrice, Printing
    }
    public enum ExType { European, EUROPEAN = European, NO = European, American, AMERICAN = American, YES = American }
    public enum DealDirection { Buy, BUY = Buy, buy = Buy, BOUGHT = Buy, Sell, SELL = Sell, sell = Sell, Bid, BID = Bid, Bide = Bid, Ask, ASK = Ask, Offer = Ask, Mid, MidPrice = Mid, BID_ASK, All, Forward, Spot, None, BANK_BUY, BANK_SELL }
    public enum BarrierDirection { None, Up, UP = Up, INDIRECT = Up, Down, DOWN = Down, DN = Down, DOWNDIRECT = Down, UP_IN, DOWN_IN, Up_Out, Down_Out, DownOut = Down_Out }
    public enum PricingModel
    {
        BLACK_SCHOLES, BlackScholes = BLACK_SCHOLES, BlackShols = BLACK_SCHOLES, BS_Formula = BLACK_SCHOLES, Garman = BLACK_SCHOLES,
        BARONE_ADESI_WHALEY, BINOMIAL_TREE, CRR = BINOMIAL_TREE, Cox_Rubins = BINOMIAL_TREE, BLACK_PDE, BlackPDE = BLACK_PDE, BS_PDE = BLACK_PDE, BS_MC, IanBlack, BroadieandDetemple
    }
    /// <summary>Call or put side of an option.</summary>
    public enum CallPut { Call, Put }
    /// <summary>What the priced option is for: a trading (FX) deal or a commodity (futures) option.</summary>
    public enum DealType { Trading, COMMODITY }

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
        public DealType DealType { get; set; }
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

    /// <summary>The structure a pricing sheet shows: pair, bank/client view and one entry per leg.</summary>
    public partial class PayoffPo
    {
        public string BankClient { get; set; }
        public string Pair { get; set; }
        public List<Leg> Legs { get; set; }
    }

    /// <summary>One option leg of a payoff: contract, market (S, V fraction, rd/rf fractions) and dates yyyyMMdd.</summary>
    public partial class Leg
    {
        public DealType DealType { get; set; }
        public OptionType OptionType;
        public ExType ExType;
        public DealDirection DealDirection;
        public PricingModel PricingModel;
        public BarrierDirection HDirection;
        public BarrierDirection LDirection;
        public string CallPutFlag;
        public string TradeDate;
        public string ExpireDate;
        public string StartWindow;
        public string EndWindow;
        public string NCcy;
        public string SurfaceShortname;
        public string CommodityCcy;
        public string FuturesCodeShortname;
        public double S;
        public double K;
        public double V;
        public double F;
        public double rd;
        public double rf;
        public double H;
        public double L;
        public double Rebate;
        public double RebateL;
        public double NotionalAmount;
        /// <summary>0 pays at hit, 1 at expiry.</summary>
        public int Payment;
    }
}
