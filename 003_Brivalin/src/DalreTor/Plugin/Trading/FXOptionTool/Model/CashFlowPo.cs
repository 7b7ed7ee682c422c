/*
 * Flat parameter bag for a rate product. It holds trade, effective, maturity and swap dates,
 * fixed-leg and float-leg settings, curve and volatility cube names, fee, strike, spot and an npv
 * value. Every field is public and initialised: strings to empty, numbers to zero and
 * DealDirection fields to All. A fresh instance therefore holds no null strings.
 */
using Ats.Foundation.Common.FxOptionPricing.Model;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model
{
    public class CashFlowPo
    {
        public string optionType = "";

        public string Pair = "";

        public string currency = "";

        public string pricingDate = "";

        public string valueDate = "";

        public string tenor1 = "";

        public string tenor2 = "";

        public string position = "";

        public string expiration = "";

        public string dfcurve = "";

        /// <summary>
        /// Each curve or cube name has a DealDirection companion, and every companion starts at
        /// DealDirection.All.
        /// </summary>
        public DealDirection dfcurveDir = DealDirection.All;

        public string effective = "";

        public string ccy = "";

        public string FloatEffective = "";

        public double FloatNotional = 0;

        public string FloatTenor1 = "";

        public string FloatTenor2 = "";

        public string FloatCcy = "";

        public double fee = 0;

        public string feedate = "";

        public string fixedCalcBasis = "";

        public double fixedCoupon = 0;

        public double Spot = 0;

        public DealDirection FloatDfCurveDir = DealDirection.All;

        public string FloatDfCurve = "";

        public string FloatMaturity = "";

        public string fixedDayCount = "";

        /// <summary>
        /// The frequency fields do not start at zero. fixedPayFreq starts at 30 and the other three
        /// start at 25, so an unset instance carries those values.
        /// </summary>
        public int fixedPayFreq = 30;

        public int fixedResetFreq = 25;

        public string fixedRp = "";

        public string floatDayCount = "";

        public string floatIndex = "";

        public double floatLeverage = 0;

        public int floatPayFreq = 25;

        public int floatResetFreq = 25;

        public string floatRp = "";

        public double floatSpread = 0;

        public string fwdCurve = "";

        public string FloatFwdCurve = "";

        public DealDirection FloatFwdCurveDir = DealDirection.All;

        public DealDirection fwdCurveDir = DealDirection.All;

        public string maturity = "";

        public double notional = 0;

        public double strike = 0;

        public string swapStart = "";

        public string swapEnd = "";

        public string tradeDate = "";

        public string type = "";

        public string volCube = "";

        public DealDirection volCubeDir = DealDirection.All;

        /// <summary>
        /// npv starts at 0 like the other doubles, so a zero cannot tell an unset value from a
        /// computed zero.
        /// </summary>
        public double npv = 0;
    }
}
