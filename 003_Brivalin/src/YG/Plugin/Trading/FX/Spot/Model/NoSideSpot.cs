using System;

namespace Brivalin.YG.Plugin.Trading.FX.Spot.Model
{
    /// <summary>
    /// One leg of a spot or forward inquiry; FXCSpotOrder takes Side, Dps, AmountDps, Amount1 and
    /// ValueDate from the first entry for its descriptions.
    /// </summary>
    [Serializable]
    public class NoSideSpot
    {
        /// <summary>
        /// 买卖方向：1表示买，2表示卖
        /// </summary>
        public int Side { get; set; }

        /// <summary>
        /// 标的货币2（Symbol）小数位
        /// </summary>
        public int Dps { get; set; }

        /// <summary>
        /// 金额小数位
        /// </summary>
        public int AmountDps { get; set; }

        /// <summary>
        /// 即期日（交割日）
        /// </summary>
        public string SpotDate { get; set; }

        /// <summary>
        /// Stored as given and never parsed here; ValueDate, not this field, is the one
        /// TakerDescription prints.
        /// </summary>
        public string ValueDateTenor { get; set; }

        /// <summary>
        /// 远期支持交割日，格式为：yyyyMMdd e.g. 20170401
        /// </summary>
        public string ValueDate { get; set; }

        /// <summary>
        /// 用户选择的币种金额
        /// </summary>
        public decimal Amount1 { get; set; }

        /// <summary>
        /// 另外一个币种金额（根据Amount和价格计算得出）
        /// </summary>
        public decimal Amount2 { get; set; }

        /// <summary>
        /// 产品代码
        /// </summary>
        public string SymbolID { get; set; }

        /// <summary>
        /// 报价点差bid
        /// </summary>
        public decimal? BidPrice { get; set; }
        /// <summary>
        /// 报价点差ask
        /// </summary>
        public decimal? AskPrice { get; set; }

        /// <summary>
        /// 报价bid即期
        /// </summary>
        public decimal? BidSpot { get; set; }
        /// <summary>
        /// 报价ask即期
        /// </summary>
        public decimal? AskSpot { get; set; }

        /// <summary>
        /// 报价bid远期
        /// </summary>
        public decimal? BidForwardPoint { get; set; }
        /// <summary>
        /// 报价ask远期
        /// </summary>
        public decimal? AskForwardPoint { get; set; }

        /// <summary>
        /// 报价bid交易量保证金
        /// 当保证金为0时，表示“无需支付该账户保证金，按照1:1账户成交”，否则需要按照当前交易量/保证金额度的规则展示冻结哪个账户的保证金；
        /// 当保证金不为0时，需要按照用户委托执行的方向来区分冻结哪个账户的保证金。
        /// </summary>
        public decimal BidVolumeMargin { get; set; }
        /// <summary>
        /// 报价ask交易量保证金
        /// 当保证金为0时，表示“无需支付该账户保证金，按照1:1账户成交”，否则需要按照当前交易量/保证金额度的规则展示冻结哪个账户的保证金；
        /// 当保证金不为0时，需要按照用户委托执行的方向来区分冻结哪个账户的保证金。
        /// </summary>
        public decimal AskVolumeMargin { get; set; }

        /// <summary>
        /// 買点差
        /// </summary>
        public decimal BidFwdSpread { get; set; }
        /// <summary>
        /// 卖点差
        /// </summary>
        public decimal AskFwdSpread { get; set; }

        /// <summary>
        /// 交易CCY
        /// </summary>
        public string DealCCY { get; set; }

        /// <summary>
        /// 保证金CCY
        /// </summary>
        public string MarginCCY { get; set; }

        /// <summary>
        /// 保证金金额
        /// </summary>
        public decimal MarginAmount { get; set; }

        /// <summary>
        /// 做市报价即期bid
        /// </summary>
        public decimal? MKBidSpot { get; set; }

        /// <summary>
        /// 做市报价即期ask
        /// </summary>
        public decimal? MKAskSpot { get; set; }

        /// <summary>
        /// 做市报价远期点bid
        /// </summary>
        public decimal? MKBidForwardPoint { get; set; }

        /// <summary>
        /// 做市报价远期点ask
        /// </summary>
        public decimal? MKAskForwardPoint { get; set; }

        /// <summary>
        /// 做市报价点差bid
        /// </summary>
        public decimal? MKBidPrice { get; set; }
        /// <summary>
        /// 做市报价点差ask
        /// </summary>
        public decimal? MKAskPrice { get; set; }

        /// <summary>
        /// 做市报价交易量bid保证金
        /// 当保证金为0时，表示“无需支付该账户保证金，按照1:1账户成交”，否则需要按照当前交易量/保证金额度的规则展示冻结哪个账户的保证金；
        /// 当保证金不为0时，需要按照用户委托执行的方向来区分冻结哪个账户的保证金。
        /// </summary>
        public decimal MKBidVolumeMargin { get; set; }
        /// <summary>
        /// 做市报价交易量ask保证金
        /// 当保证金为0时，表示“无需支付该账户保证金，按照1:1账户成交”，否则需要按照当前交易量/保证金额度的规则展示冻结哪个账户的保证金；
        /// 当保证金不为0时，需要按照用户委托执行的方向来区分冻结哪个账户的保证金。
        /// </summary>
        public decimal MKAskVolumeMargin { get; set; }

        /// <summary>
        /// 做市報遠期点差
        /// 点差
        /// </summary>
        public decimal MKBidFwdSpread { get; set; }
        /// <summary>
        /// 做市報遠期点差
        /// 点差
        /// </summary>
        public decimal MKAskFwdSpread { get; set; }

        /// <summary>
        /// ALLIN bid
        /// </summary>
        public decimal? BidAllIn { get; set; }

        /// <summary>
        /// ALLIN ask
        /// </summary>
        public decimal? AskAllIn { get; set; }

        /// <summary>
        /// 未成交
        /// </summary>
        public decimal RemainLastQty { get; set; }
        /// <summary>
        /// 未成交转换为前端报价对应的交易量
        /// </summary>
        public decimal RemainCalLastQty { get; set; }

        /// <summary>
        /// 盈亏
        /// </summary>
        public decimal? Pl { get; set; }

        /// <summary>
        /// 偏离点
        /// </summary>
        public decimal? OffsetPoint { get; set; }

        /// <summary>
        /// 偏离价
        /// </summary>
        public decimal? OffsetPx { get; set; }

        /// <summary>
        /// 偏离做市报价远期点 bid
        /// </summary>
        public decimal? offsetMKBidFwdPoint { get; set; }
        /// <summary>
        /// 偏离做市报价远期点 ask
        /// </summary>
        public decimal? offsetMKAskFwdPoint { get; set; }

        /// <summary>
        /// 偏离报价远期点 Bid
        /// </summary>
        public decimal? offsetBidFwdPoint { get; set; }
        /// <summary>
        /// 偏离报价远期点 Ask
        /// </summary>
        public decimal? offsetAskFwdPoint { get; set; }

        /// <summary>
        /// 偏离做市報遠期点差 Bid
        /// 点差
        /// </summary>
        public decimal offsetMKBidFwdSpread { get; set; }
        /// <summary>
        /// 偏离做市報遠期点差 Ask
        /// 点差
        /// </summary>
        public decimal offsetMKAskFwdSpread { get; set; }

        /// <summary>
        /// 偏离报价点差 Ask
        /// </summary>
        public decimal offsetAskFwdSpread { get; set; }
        /// <summary>
        /// 偏离报价点差 Bid
        /// </summary>
        public decimal offsetBidFwdSpread { get; set; }

        /// <summary>
        /// taker同时承接MM bid和ask时，偏离价格区间（bid+ask）
        /// </summary>
        public decimal PriceRange { get; set; }

        /// <summary>
        /// 委托价格 字符串型
        /// </summary>
        public string OrderPrice { get; set; }

        /// <summary>
        /// Time In Force 时效
        /// ImmediateOrCancel(立即执行)
        /// CustomDate(制定日期)
        /// </summary>
        public string TIF { get; set; }

        /// <summary>
        /// 延迟结算日期（yyyyMMdd）
        /// </summary>
        public string OrderDate { get; set; }

        /// <summary>
        /// 延迟结算时间
        /// </summary>
        public string OrderTime { get; set; }

        /// <summary>
        /// spot rate
        /// </summary>
        public decimal? spotRate { get; set; }

        /// <summary>
        /// fwd point
        /// </summary>
        public decimal? fwdPoint { get; set; }
    }
}
