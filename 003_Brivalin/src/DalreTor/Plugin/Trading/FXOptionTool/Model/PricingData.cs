/*
 * Field bag for one option leg. It holds Rd, Rf and V, spot, strike, exercise style, notional,
 * points, forward, premiums, prices, delta, H- and L-prefixed barrier sets, payoff and surface and
 * date names. Numbers start at zero, ExType at European and PricingModel at IanBlack. Strings
 * start null.
 */
using Ats.Foundation.Common.FxOptionPricing.Model;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model
{
    public class PricingData
    {
        public double Rd = 0;

        public double Rf = 0;

        public double V = 0;

        public string StrikeType;

        public double Spot = 0;

        public double Strike = 0;

        public ExType ExType = ExType.European;

        public string CPType;

        public string GlobalType;

        public string ExpireDate;

        public double Notional = 0;

        public string NotionalCcy;

        public double Points = 0;

        public double Forward = 0;

        public string PremiumCcy;

        /// <summary>
        /// Premiums and prices come as B- and A-prefixed pairs, alongside a single Price.
        /// </summary>
        public double BPremium = 0;

        public double APremium = 0;

        public PricingModel PricingModel = PricingModel.IanBlack;

        public string PriceType;

        public double Price = 0;

        public double BPrice = 0;

        public double APrice = 0;

        public double Delta = 0;

        public string Direction;

        public double DeltaAmount = 0;

        public string DeltaType;

        public double VolSpreed_bid = 0;

        public double VolSpreed_ask = 0;

        /// <summary>
        /// Each barrier set has a level, type, rebate and direction, but the H and L fields are
        /// interleaved rather than grouped.
        /// </summary>
        public double HBarrier = 0;

        public string HBarrierType;

        public string LBarrierType;

        public double HRebate = 0;

        public double LBarrier = 0;

        public double LRebate = 0;

        public double Payoff = 0;

        public string PayoffCcy;

        public string optType;

        /// <summary>
        /// The BarrierDirection fields have no initialiser, so they hold the enum's default value
        /// until set.
        /// </summary>
        public BarrierDirection HBarrierDir;

        public BarrierDirection LBarrierDir;
        /// <summary>
        /// The last three strings hold the surface shortname, pricing date and futures code
        /// shortname, and each starts null.
        /// </summary>
        public string SurfaceShortname;
        public string PricingDate;
        public string FuturesCodeShortname;
    }
}
