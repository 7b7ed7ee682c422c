/*
 * Defines the tenor code constants and two groupings of them, along with helpers for extended
 * offer prices. AddPrice combines two prices into a new copy, crossing the sides. ReversSide swaps
 * the buy and sell fields of one price in place.
 */
using Ats.Model.Pricing;
using Ats.Model.YG;

namespace Brivalin.YG.Plugin.Trading.Crossing.Utils
{
    public class TenorUtils
    {
        public const string _on = "ON";
        public const string _tn = "TN";
        public const string _sn = "SN";
        public const string _tod = "TOD";
        public const string _tom = "TOM";
        public const string _1d = "1D";
        public static string[] specialTenors = new string[] { _on, _tn, _sn };
        public static string[] specialDealTenor = new string[] { _tod, _tom, _1d };

        /// <summary>
        /// Returns null when p1 is null, and an unchanged copy of p1 when p2 is null. Otherwise,
        /// each result field is the sum of the opposite-side fields of both inputs, with missing
        /// values counted as 0. For example, a sell spread of 2 on p1 and none on p2 gives a buy
        /// spread of 2.
        /// </summary>
        public static ExtOfrPrice AddPrice(ExtOfrPrice p1, ExtOfrPrice p2)
        {
            if (p1 == null) return null;
            ExtOfrPrice p = p1.Copy() as ExtOfrPrice;
            if (p2 != null)
            {
                p.Buy_Spreed = (p1.Sell_Spreed.HasValue ? p1.Sell_Spreed.Value : 0) + (p2.Sell_Spreed.HasValue ? p2.Sell_Spreed.Value : 0);
                p.Sell_Spreed = (p1.Buy_Spreed.HasValue ? p1.Buy_Spreed.Value : 0) + (p2.Buy_Spreed.HasValue ? p2.Buy_Spreed.Value : 0);
                p.Sell_Swppt_Num = (p1.Buy_Swppt_Num.HasValue ? p1.Buy_Swppt_Num.Value : 0) + (p2.Buy_Swppt_Num.HasValue ? p2.Buy_Swppt_Num.Value : 0);
                p.Buy_Swppt_Num = (p1.Sell_Swppt_Num.HasValue ? p1.Sell_Swppt_Num.Value : 0) + (p2.Sell_Swppt_Num.HasValue ? p2.Sell_Swppt_Num.Value : 0);
                p.LWST_BUY_PRC = (p1.HGST_BUY_PRC.HasValue ? p1.HGST_BUY_PRC.Value : 0) + (p2.HGST_BUY_PRC.HasValue ? p2.HGST_BUY_PRC.Value : 0);
                p.HGST_BUY_PRC = (p1.LWST_BUY_PRC.HasValue ? p1.LWST_BUY_PRC.Value : 0) + (p2.LWST_BUY_PRC.HasValue ? p2.LWST_BUY_PRC.Value : 0);

            }
            return p;
        }

        /// <summary>
        /// Works in place on the given object. Missing values become 0 after the swap. For example,
        /// a buy swap-point count of 5 with no sell value ends up as a buy of 0 and a sell of 5.
        /// </summary>
        public static void ReversSide(ExtOfrPrice tp)
        {

            if (tp == null) return;
            decimal temp = 0;
            temp = tp.Buy_Swppt_Num.HasValue ? tp.Buy_Swppt_Num.Value : 0;
            tp.Buy_Swppt_Num = tp.Sell_Swppt_Num.HasValue ? tp.Sell_Swppt_Num.Value : 0;
            tp.Sell_Swppt_Num = temp;

            temp = tp.HGST_BUY_PRC.HasValue ? tp.HGST_BUY_PRC.Value : 0;
            tp.HGST_BUY_PRC = tp.LWST_BUY_PRC.HasValue ? tp.LWST_BUY_PRC.Value : 0;
            tp.LWST_BUY_PRC = temp;

            temp = tp.Buy_Spreed.HasValue ? tp.Buy_Spreed.Value : 0;
            tp.Buy_Spreed = tp.Sell_Spreed.HasValue ? tp.Sell_Spreed.Value : 0;
            tp.Sell_Spreed = temp;
        }
    }
}
