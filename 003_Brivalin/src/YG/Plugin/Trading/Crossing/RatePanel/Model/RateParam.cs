namespace Brivalin.YG.Plugin.Trading.Crossing.RatePanel.Model
{
    /// <summary>
    /// 汇率面板点击成交/限价时带出的参数
    /// </summary>
    public class RateParam
    {
        /// <summary>方向 A/B</summary>
        public string Side { get; set; }
        /// <summary>期限</summary>
        public string Tern { get; set; }
        /// <summary>起息日</summary>
        public string MaturityDate { get; set; }
        /// <summary>金额</summary>
        public string Amount { get; set; }
        /// <summary>限价金额</summary>
        public string LimitAmount { get; set; }
        /// <summary>限价卖价点差</summary>
        public decimal LimitAskSpread { get; set; }
        /// <summary>限价买价点差</summary>
        public decimal LimitBidSpread { get; set; }
        /// <summary>交易货币</summary>
        public string DealCcy { get; set; }
        /// <summary>点击的行</summary>
        public ClickModel ClickMode { get; set; }
    }
}
