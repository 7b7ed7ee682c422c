/*
 * Builds the pipe-joined keys that name price-cache channels, and copies the latest quote's spot
 * prices and swap points onto a position summary row.
 */
using Ats.Model.Pricing;
using Ats.Model.QuotationAnalysis;
using Brivalin.YG.Plugin.Trading.Crossing.Position.Model;

namespace Brivalin.YG.Plugin.Crossing.Utils
{
    /// <summary>
    /// 价格转换：行情缓存的通道关键字，以及用最新报价刷新头寸汇总
    /// </summary>
    public static class PriceConvertHelper
    {
        /// <summary>
        /// 通道关键字：品种(RIC)|周期|买卖方向(S/B)
        /// </summary>
        public static string getConditionKey(string ric, string cycle, string side)
        {
            // Parts are joined as given, and null parts become empty: ric "X", cycle "5" and side
            // "S" give "X|5|S".
            return string.Format("{0}|{1}|{2}", ric, cycle, side);
        }

        /// <summary>
        /// 查询条件的通道关键字：INR_DATA_IDF 为品种，TEXT 为买卖方向
        /// </summary>
        public static string getConditionKey(ConditionParam con)
        {
            // The cycle is left empty, so a condition for ric "X" and side "B" yields "X||B".
            return getConditionKey(con.INR_DATA_IDF, "", con.TEXT);
        }

        /// <summary>
        /// 用报价刷新汇总行：卖价为 Ask，买价为 Bid；远期报价另带掉期点
        /// </summary>
        public static void updateSum(YgSum sum, ExtOfrPrice price)
        {
            // If either argument is missing, the summary is left unchanged.
            if (sum == null || price == null) return;
            // A price that is absent keeps the previous Ask or Bid instead of clearing it.
            if (price.Spot_Sell_Prc.HasValue) sum.Ask = price.Spot_Sell_Prc.Value;
            if (price.Spot_Buy_Prc.HasValue) sum.Bid = price.Spot_Buy_Prc.Value;
            // Swap points are copied only when the transaction type code differs from "01";
            // otherwise the forward spreads keep their old values.
            if (price.Exrt_Txn_Tpcd != "01")
            {
                if (price.Sell_Swppt_Num.HasValue) sum.ForwardAskSpread = price.Sell_Swppt_Num.Value;
                if (price.Buy_Swppt_Num.HasValue) sum.ForwardBidSpread = price.Buy_Swppt_Num.Value;
            }
        }
    }
}
