// Stand-in for the Ats interest-rate pricing data classes (Ats.Foundation.Common.FxOptionPricing.Model: IrArgument, IrResult)
using System.Collections.Generic;

namespace Ats.Foundation.Common.FxOptionPricing.Model
{
    /// <summary>
    /// One IR deal to price: a swap (Type "IRS"/"CRS"), a swaption ("Swaption") or a cap/floor ("Cap"/"Floor").
    /// Dates yyyyMMdd; coupons, spreads and strikes are fractions (3.5% = 0.035); pay/reset frequencies are payments a year;
    /// RP is "pay" or "receive"; LegType 1 fixed, 0 floating (unset: leg 1 fixed, leg 2 floating).
    /// QuoteTarget 1 or 2: the pricer solves that leg's coupon (fixed) or spread (floating) for a zero NPV and writes it back here.
    /// </summary>
    public partial class IrArgument
    {
        public string Type { get; set; }
        public string Pair { get; set; }
        public double Spot { get; set; }
        public string TradeDate { get; set; }
        public string Expiration { get; set; }
        public double Strike { get; set; }
        public double Fee { get; set; }
        public string FeeDate { get; set; }
        public string SwapStart { get; set; }
        public string SwapEnd { get; set; }
        public string VolCube { get; set; }
        public DealDirection VolCubeDir { get; set; }
        public int QuoteTarget { get; set; }

        public int? Leg1Type { get; set; }
        public string Leg1Ccy { get; set; }
        public string Leg1RP { get; set; }
        public double Leg1Notional { get; set; }
        public string Leg1Tenor1 { get; set; }
        public string Leg1Tenor2 { get; set; }
        public string Leg1Effective { get; set; }
        public string Leg1Maturity { get; set; }
        public double Leg1Coupon { get; set; }
        public double Leg1Spread { get; set; }
        public double Leg1Leverage { get; set; }
        public string Leg1Index { get; set; }
        public int Leg1PayFreq { get; set; }
        public int Leg1ResetFreq { get; set; }
        public string Leg1DayCount { get; set; }
        public string Leg1CalcBasis { get; set; }
        public string Leg1DfCurve { get; set; }
        public DealDirection Leg1DfCurveDir { get; set; }
        public string Leg1FwdCurve { get; set; }
        public DealDirection Leg1FwdCurveDir { get; set; }

        public int? Leg2Type { get; set; }
        public string Leg2Ccy { get; set; }
        public string Leg2RP { get; set; }
        public double Leg2Notional { get; set; }
        public string Leg2Tenor1 { get; set; }
        public string Leg2Tenor2 { get; set; }
        public string Leg2Effective { get; set; }
        public string Leg2Maturity { get; set; }
        public double Leg2Coupon { get; set; }
        public double Leg2Spread { get; set; }
        public double Leg2Leverage { get; set; }
        public string Leg2Index { get; set; }
        public int Leg2PayFreq { get; set; }
        public int Leg2ResetFreq { get; set; }
        public string Leg2DayCount { get; set; }
        public string Leg2DfCurve { get; set; }
        public DealDirection Leg2DfCurveDir { get; set; }
        public string Leg2FwdCurve { get; set; }
        public DealDirection Leg2FwdCurveDir { get; set; }
    }

    /// <summary>One period of a leg (or one caplet): amounts signed as the deal sees them (received +, paid -), rates in percent.</summary>
    public partial class IrCashFlow
    {
        public int Leg { get; set; }
        public string Expiry { get; set; }
        public string PayDate { get; set; }
        public int Days { get; set; }
        public double Notional { get; set; }
        public double Rate { get; set; }
        public double Strike { get; set; }
        public double Vol { get; set; }
        public double Payment { get; set; }
        public double Discount { get; set; }
        public double PV { get; set; }
        public double IntrinsicPV { get; set; }
        public double TimePV { get; set; }
    }

    /// <summary>
    /// The valuation: NPV (with the fee) and NPVwithoutFee in leg 1's currency; P in percent (swaps: the par coupon, options: the
    /// premium over the notional); ATMStrike (percent) and ImpliedVol (normal, bp) of options; BPValue the NPV change for +1bp on
    /// every curve; the cash flows of both legs.
    /// </summary>
    public partial class IrResult
    {
        public double NPV { get; set; }
        public double NPVwithoutFee { get; set; }
        public double P { get; set; }
        public double ATMStrike { get; set; }
        public double ImpliedVol { get; set; }
        public double BPValue { get; set; }
        public double Leg1NPV { get; set; }
        public double Leg2NPV { get; set; }
        public List<IrCashFlow> CashFlows { get; set; }
    }
}
