/*
 * Defines an inquiry order for non-deliverable forwards whose per-leg data lives in a list of
 * NoSideNDF objects. Side, Dps, AmountDps and both description strings read the first leg, so that
 * list must hold at least one element before they are used. The descriptions are built from Symbol
 * split on '/', from TradeDate and from leg fields. ConvertTo passes the whole order to
 * DealConvertUtil to produce the converted inquiry order.
 */
using Brivalin.Quariro.Model.Det.Objects;
using Brivalin.Quariro.Utils.Public;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.YG.Plugin.Trading.Utils;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using System;
using System.Collections.Generic;

namespace Brivalin.YG.Plugin.Trading.FX.NDF.Model
{
    [Serializable]
    public class NDFOrder : BaseInquiryOrder
    {
        /// <summary>
        /// Starts as "NDF" but the SecurityType setter can replace it.
        /// </summary>
        private string _securityType = "NDF";
        /// <summary>
        /// Only element 0 is read here; a null list throws NullReferenceException and an empty list
        /// throws ArgumentOutOfRangeException from every member that indexes it.
        /// </summary>
        public List<NoSideNDF> NoSides { get; set; }

        //语言变量：0为中文，1为英文。
        private int m_language = EnvDef.CurrentLanguageType == LanguageType.CN ? 0 : 1;

        public override string SecurityType
        {
            get { return this._securityType; }
            set { this._securityType = value; }
        }

        /// <summary>
        /// Reads and writes go straight to the first leg, so a setter call on an empty NoSides
        /// fails instead of adding a leg.
        /// </summary>
        public override int Side
        {
            get { return NoSides[0].Side; }
            set { NoSides[0].Side = value; }
        }

        public override int Dps
        {
            get { return NoSides[0].Dps; }
            set { NoSides[0].Dps = value; }
        }
        public override int AmountDps
        {
            get { return NoSides[0].AmountDps; }
            set { NoSides[0].AmountDps = value; }
        }
        public override string MakerDescription
        {
            get
            {
                NoSideNDF no = NoSides[0];
                string fs = "Bank {0} {1} vs {2} At {3}";
                // Wording is inverted relative to the stored side: a Buy side yields "Sells", and
                // any other value yields "Buys".
                string sells = no.Side == (int) SideEnumYK.Buy ? "Sells" : "Buys";
                string amount = $"{no.Amount1:N2}";
                // Symbol must contain '/', otherwise the [1] index throws; for "USD/CNY" this
                // gives USD and CNY.
                string currency1 = Symbol.Split('/')[0];
                string currency2 = Symbol.Split('/')[1];
                // TradeDate is read as yyyyMMdd, so "20XX0315" becomes "20XX/03/15" followed by
                // TransactTime; fewer than eight characters throws, and null gives an empty date.
                string date = TradeDate != null
                    ? TradeDate.Substring(0, 4) + "/" + TradeDate.Substring(4, 2) + "/" + TradeDate.Substring(6,2) + " " + TransactTime
                    : "";
                // Only four placeholders exist, so the amount string is not part of the result.
                return string.Format(fs, sells, currency1, currency2, date);
            }
        }

        public override string TakerDescription
        {
            get
            {
                // Both branches use the same Symbol split and first-leg ValueDate and differ only
                // in wording; a side other than Buy is shown as a sell.
                if (m_language == 0)
                {
                    return string.Format("{0} {1} vs {2} {3}", Side == (int) SideEnumYK.Buy ? "我方买" : "我方卖",
                    Symbol.Split('/')[0], Symbol.Split('/')[1], NoSides[0].ValueDate);
                }
                else
                {
                    return string.Format("I {0} {1} vs {2} {3}", Side == (int)SideEnumYK.Buy ? "Buy" : "Sell",
                    Symbol.Split('/')[0], Symbol.Split('/')[1], NoSides[0].ValueDate);
                }
            }
        }
        /// <summary>
        /// The result comes entirely from DealConvertUtil, which receives this order instance.
        /// </summary>
        public override IInquiryOrder ConvertTo()
        {
            return DealConvertUtil.ConvertToFxDeal(this);
        }
    }
    /// <summary>
    /// Holds one leg's quote and date data; nullable prices separate an unquoted value from zero,
    /// while the non-nullable margins and spreads default to 0.
    /// </summary>
    [Serializable]
    public class NoSideNDF
    {
        public int Side { get; set; }

		public int Dps { get; set; }

        public int AmountDps { get; set; }

        public string SpotDate { get; set; }
        public string MarginCCY { get; set; }
        public decimal MarginAmount { get; set; }
        public string ValueDate { get; set; }
        public string ValueDateTenor { get; set; }
        public string FixingDateTenor { get; set; }
        public string FixingDate { get; set; }
        public string FixingSource { get; set; }
        public string SettlementCCY { get; set; }

        public decimal Amount1 { get; set; }
        public decimal Amount2 { get; set; }

        public string SymbolID { get; set; }
        public decimal? BidPrice { get; set; }
        public decimal? AskPrice { get; set; }
        public decimal? BidSpot { get; set; }
        public decimal? AskSpot { get; set; }
        public decimal? BidForwardPoint { get; set; }
        public decimal? AskForwardPoint { get; set; }
        /// <summary>
        /// Non-nullable, so an unset margin reads as 0 rather than missing.
        /// </summary>
        public decimal BidVolumeMargin { get; set; }
        public decimal AskVolumeMargin { get; set; }
        public decimal BidFwdSpread { get; set; }
        public decimal AskFwdSpread { get; set; }

        // 撮合点报价
        public decimal? MKBidSpot { get; set; }
        public decimal? MKAskSpot { get; set; }
        public decimal? MKBidForwardPoint { get; set; }
        public decimal? MKAskForwardPoint { get; set; }
        public decimal? MKBidPrice { get; set; }
        public decimal? MKAskPrice { get; set; }
        public decimal MKBidVolumeMargin { get; set; }
        public decimal MKAskVolumeMargin { get; set; }
        public decimal MKBidFwdSpread { get; set; }
        public decimal MKAskFwdSpread { get; set; }

        /// <summary>
        /// 约定货币明细
        /// </summary>
        public string DealCCY { get; set; }

        /// <summary>买价(全价)</summary>
        public decimal? BidAllIn { get; set; }
        /// <summary>卖价(全价)</summary>
        public decimal? AskAllIn { get; set; }

        public string StartDate { get; set; }
        public decimal RemainLastQty { get; set; }
        public decimal RemainCalLastQty { get; set; }
        /// <summary>盈利</summary>
        public decimal? Pl { get; set; }

        /// <summary>偏移价</summary>
        public decimal? OffsetPoint { get; set; }

        /// <summary>偏移价格</summary>
        public decimal? OffsetPx { get; set; }

        /// <summary>
        /// These offset fields pair with the MK quotes above; bid and ask are kept separately, the
        /// points nullable and the spreads not.
        /// </summary>
        public decimal? offsetMKBidFwdPoint { get; set; }
        public decimal? offsetMKAskFwdPoint { get; set; }

        public decimal offsetMKBidFwdSpread { get; set; }
        public decimal offsetMKAskFwdSpread { get; set; }

        public decimal offsetAskFwdSpread { get; set; }
        public decimal offsetBidFwdSpread { get; set; }

        public decimal? offsetBidFwdPoint { get; set; }
        public decimal? offsetAskFwdPoint { get; set; }


        /// <summary>
        /// 即期价格
        /// </summary>
        public decimal? spotRate { get; set; }

        public decimal? fwdPoint { get; set; }
    }
}
