// Stand-in additions for 003's option trading (FXOption, FXOptionRate): the price data a pricing sheet publishes
using System.Data;

namespace Brivalin.DX.Common.Option
{
    public partial class FxOptionPriceData
    {
        /// <summary>Strategy name (Plain Vanilla, Straddle, Risk Reversal ...).</summary>
        public string AssetType { get; set; }
        /// <summary>The sheet's quote table: label in column 0, values per leg in the columns after.</summary>
        public DataTable DT { get; set; }
    }
}

namespace Brivalin.DX.Common.Option
{
    using System;
    using System.Globalization;
    using System.Linq;
    using Ats.Foundation.Common.FxOptionPricing.Model;
    using Brivalin.Common.Core;
    using Brivalin.Common.Price;
    using Brivalin.DX.Common.Option.FloatingRates;
    using Brivalin.DX.Common.Option.VolSurface;

    public partial class FxOptionPricing
    {
        /// <summary>
        /// The market inputs a caller leaves NaN (all of them when it gives no spot above 0) are taken for a.Pair and written back into a: S the mid of the
        /// stored spot quote, rd and rf (fractions) from the quote and base currency deposit curves of the pair's
        /// volatility surface to the expiry, V (also when not above 0) from the surface (bid vol for Buy/Bid, ask vol for Sell/Offer, else mid).
        /// </summary>
        static void FillMarket(FxArguments a)
        {
            bool noSpot = !(a.S > 0);
            if (string.IsNullOrEmpty(a.Pair) || !(noSpot || double.IsNaN(a.V) || a.V <= 0 || double.IsNaN(a.rd) || double.IsNaN(a.rf))) return;
            if (noSpot)
            {
                var rate = SpringHelper.GetObject<IPrice>("PricingHandler").GetNewPrice(new PriceParas { Symbol = a.Pair, Type = "01" });
                var prices = rate == null ? null : rate.NOMDEntries.Where(e => e.Ofr_Prc.HasValue).Select(e => (double)e.Ofr_Prc.Value).ToList();
                if (prices != null && prices.Count > 0) a.S = prices.Average();
            }
            var surface = SpringHelper.GetObject<IVolSurface>("IVolSurface");
            var vs = surface.GetVolsurfaceByPair(a.Pair);
            string trade = (a.TradeDate ?? "").Replace("/", "").Replace("-", ""), expiry = (a.ExpiryDate ?? "").Replace("/", "").Replace("-", "");
            int t, e;
            if (vs != null && int.TryParse(trade, NumberStyles.None, CultureInfo.InvariantCulture, out t) && int.TryParse(expiry, NumberStyles.None, CultureInfo.InvariantCulture, out e))
            {
                var rates = SpringHelper.GetObject<IFloatingRates>("IFloatingRates");
                if ((double.IsNaN(a.rd) || noSpot) && !string.IsNullOrEmpty(vs.Ccy2depocurve)) a.rd = (double)rates.GetFloatingRate(vs.Ccy2depocurve, t, e);
                if ((double.IsNaN(a.rf) || noSpot) && !string.IsNullOrEmpty(vs.Ccy1depocurve)) a.rf = (double)rates.GetFloatingRate(vs.Ccy1depocurve, t, e);
            }
            if (double.IsNaN(a.V) || a.V <= 0)
                a.V = surface.GetImpliedVolByPair(a.Pair, a.DealDirection, a.Type, a.S, a.rd, a.rf, a.K, trade, expiry, "S");
        }
    }
}
