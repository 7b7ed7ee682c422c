using System;
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model;

namespace Brivalin.YG.Plugin.Trading.Crossing.Position.Model
{
    /// <summary>
    /// Serializable, so every field added here must itself be serializable.
    /// </summary>
    [Serializable]
    public class YgDealEx : DalreTorFXDeal
    {
        /// <summary>
        /// 交易貨幣
        /// </summary>
        public string DealCurrency { get; set; }

        /// <summary>
        /// 交易方向
        /// </summary>
        public string Side { get; set; }

        /// <summary>
        /// 結算貨幣
        /// </summary>
        public string SettleCurrency { get; set; }

        /// <summary>
        /// Kept as a string, so compare or parse it knowing it is not a DateTime.
        /// </summary>
        public string DeliveryDate { get; set; }

        /// <summary>
        /// 成交量
        /// </summary>
        public decimal DealCcyAmount { get; set; }

        /// <summary>
        /// 持倉金額
        /// </summary>
        public decimal DealCcyBalance { get; set; }

        /// <summary>
        /// 交易匯率
        /// </summary>
        public decimal ExePrice { get; set; }

        /// <summary>
        /// 市場匯率
        /// </summary>
        public decimal MarketPrice { get; set; }

        /// <summary>
        /// 補或平倉損益
        /// </summary>
        public decimal PL { get; set; }

        /// <summary>
        /// 保證金
        /// </summary>
        public decimal Margin { get; set; }
    }
}
