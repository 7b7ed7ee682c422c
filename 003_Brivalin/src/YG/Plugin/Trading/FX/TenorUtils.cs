/*
 * Builds derived ExtOfrPrice quotes from source quotes by copying one and rewriting its spread and
 * swap-point fields with negated values, with the buy and sell sides swapped.
 */
using Ats.Model.Pricing;

namespace Brivalin.YG.Plugin.Trading.FX
{
    public class TenorUtils
    {

        /// <summary>
        /// Returns null for a null p1. With p2 null it returns the unchanged copy. Otherwise each
        /// side becomes minus the sum of the opposite side from both quotes, with missing values
        /// counted as 0. For example, Sell_Spreed 2 and 3 gives Buy_Spreed -5.
        /// </summary>
        public static ExtOfrPrice getTodPoint(ExtOfrPrice p1, ExtOfrPrice p2)
        {
            if (p1 == null) return null;
            ExtOfrPrice newPoint = p1.Copy() as ExtOfrPrice;
            if (p2 != null)
            {
                newPoint.Buy_Spreed = -1 * ((p1.Sell_Spreed.HasValue ? p1.Sell_Spreed.Value : 0)
                    + (p2.Sell_Spreed.HasValue ? p2.Sell_Spreed.Value : 0));

                newPoint.Sell_Spreed = -1 * ((p1.Buy_Spreed.HasValue ? p1.Buy_Spreed.Value : 0)
                    + (p2.Buy_Spreed.HasValue ? p2.Buy_Spreed.Value : 0));
                newPoint.Sell_Swppt_Num = -1 * ((p1.Buy_Swppt_Num.HasValue ? p1.Buy_Swppt_Num.Value : 0)
                    + (p2.Buy_Swppt_Num.HasValue ? p2.Buy_Swppt_Num.Value : 0));

                newPoint.Buy_Swppt_Num = -1 * ((p1.Sell_Swppt_Num.HasValue ? p1.Sell_Swppt_Num.Value : 0)
                    + (p2.Sell_Swppt_Num.HasValue ? p2.Sell_Swppt_Num.Value : 0));
            }
            return newPoint;
        }

        /// <summary>
        /// Negates the quote and swaps its sides. For example, Buy_Swppt_Num 4 with Sell_Swppt_Num
        /// 6 becomes Buy -6 and Sell -4. A null field counts as 0.
        /// </summary>
        public static ExtOfrPrice getToMPoint(ExtOfrPrice p1)
        {
            if (p1 == null) return null;
            ExtOfrPrice newPoint =p1.Copy() as ExtOfrPrice;
            newPoint.Buy_Spreed = -1 * (p1.Sell_Spreed.HasValue ? p1.Sell_Spreed.Value : 0);

            newPoint.Sell_Spreed = -1 * (p1.Buy_Spreed.HasValue ? p1.Buy_Spreed.Value : 0);
            newPoint.Buy_Swppt_Num = -1 * (p1.Sell_Swppt_Num.HasValue ? p1.Sell_Swppt_Num.Value : 0);

            newPoint.Sell_Swppt_Num = -1 * (p1.Buy_Swppt_Num.HasValue ? p1.Buy_Swppt_Num.Value : 0);
            return newPoint;
        }

        /// <summary>
        /// Returns the same object it received, not a copy, so changes made to the result also
        /// change p1.
        /// </summary>
        public static ExtOfrPrice get1DPoint(ExtOfrPrice p1)
        {
            return p1;
        }
    }
}
