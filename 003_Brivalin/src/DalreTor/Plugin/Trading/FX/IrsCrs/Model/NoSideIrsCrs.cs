/*
 * Holds the terms of one side of a deal as two legs. Fields suffixed 1 and 2 carry each leg's
 * pay/receive direction, pair, fixed or floating kind, amount, DayCov and PayFreq. Rates, spreads,
 * amounts and NPV are decimals, while dates and tenors stay strings. When this object is the first
 * entry in NoSides, IrsCrsOrder exposes its Side, Dps and AmountDps as the order's own properties.
 */
using Ats.Foundation.Common.FxOptionPricing.Model;
using System;

namespace Brivalin.DalreTor.Plugin.Trading.FX.IrsCrs.Model
{
    public class NoSideIrsCrs
    {
        public int Side { get; set; }
        public int Dps { get; set; }
        public int AmountDps { get; set; }


        public string Leg { get; set; }
        public string NotioalExchange { get; set; }


        public string EffectiveTenor { get; set; }
        public string EffectiveDate { get; set; }
        public string EndTenor { get; set; }
        public string EndDate { get; set; }

        public decimal ValueRate1 { get; set; }

        public decimal ValueRate2 { get; set; }

        public String PayReceive1 { get; set; }
        public string Pair1 { get; set; }

        public string FixedFloating1 { get; set; }

        public decimal Amount1 { get; set; }

        public decimal FixedRate { get; set; }

        public decimal MarketBidRateSpread { get; set; }

        public decimal ClientbidRateSpread { get; set; }

        public decimal MarketAskRateSpread { get; set; }

        public decimal ClientAskRateSpread { get; set; }

        public decimal RateSpread { get; set; }

        public string DayCov1 { get; set; }

        public string PayFreq1 { get; set; }

        public decimal AmortizingRemaingAmount1 { get; set; }

        public decimal AmortizingRemaingAmount2 { get; set; }

        public string PayReceive2 { get; set; }

        public string Pair2 { get; set; }

        public string FixedFloating2 { get; set; }

        public decimal Amount2 { get; set; }

        public string Index { get; set; }

        /// <summary>
        /// bps and BpsSpread are separate stored values, and neither is derived from the other in
        /// this class.
        /// </summary>
        public decimal bps { get; set; }

        public decimal BpsSpread { get; set; }

        public decimal MarketBidBpsSpread { get; set; }

        public decimal MarketAskBpsSpread { get; set; }

        public decimal ClientBidBpsSpread { get; set; }

        public decimal ClientAskBpsSpread { get; set; }

        public string DayCov2 { get; set; }

        public string PayFreq2 { get; set; }

        public string ResetFreq { get; set; }

        public string ResetFreqV { get; set; }

        public string IsBaseLeg1 { get; set; }

        public string IsBaseLeg2 { get; set; }

        public decimal NPV { get; set; }

        /// <summary>
        /// Public fields rather than properties, unlike the rest of the class, so reflection or
        /// binding that lists only properties will skip these four.
        /// </summary>
        public DealDirection Leg1DfCurveDir;
        public DealDirection Leg1FwdCurveDir;
        public DealDirection Leg2DfCurveDir;
        public DealDirection Leg2FwdCurveDir;

        /// <summary>
        /// Curve names paired by leg and role with the four DealDirection fields above.
        /// </summary>
        public String Leg1DfCurve { get; set; }
        public String Leg1FwdCurve { get; set; }
        public String Leg2DfCurve { get; set; }
        public String Leg2FwdCurve { get; set; }
    }
}
