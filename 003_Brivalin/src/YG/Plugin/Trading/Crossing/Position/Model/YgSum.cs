/*
 * Holds one row of a position view: either a single deal, or a maturity-date summary whose rows
 * sit in ChildList. It derives the row's market price, profit and loss, and USD-converted profit
 * from stored quotes. Forward prices add a spread, scaled by YgPair.Pointsdigit, to Ask or Bid.
 * MarketPrice picks the spot or forward price by SecurityType and SideType, PL compares that price
 * with DealPrice, and PL_USD converts PL with RateUSD. The stored pl and pl_USD values are used
 * only when SecurityType is empty.
 */
using System;
using System.Collections.Generic;

using Ats.Model.YG;


namespace Brivalin.YG.Plugin.Trading.Crossing.Position.Model
{
    /// <summary>
    /// 斗拉门持仓明细
    /// </summary>
    public class YgSum
    {
        /// <summary>
        /// PL returns this value only when SecurityType is null or empty; otherwise PL is computed
        /// and this value is ignored.
        /// </summary>
        private decimal pl = 0;
        /// <summary>
        /// PL_USD returns this value only when the symbol's quote currency is not USD and
        /// SecurityType is empty.
        /// </summary>
        private decimal pl_USD = 0;
        /// <summary>
        /// 近端和远端掉点
        /// </summary>
        private decimal forwardAskSpread = 0;
        private decimal forwardBidSpread = 0;

        /// <summary>
        /// 交易GID
        /// </summary>
        public string Gid { get; set; }

        /// <summary>
        /// 是否是按照期限日，进行汇总的结果。
        /// 按照期限日进行汇总的结果行在斗拉门持仓界面中的超链接打开汇总明细界面。
        /// </summary>
        public bool IsSumMaturity { get; set; }

        /// <summary>
        /// 序号
        /// </summary>
        public decimal Id { get; set; }

        /// <summary>
        /// 父序号
        /// </summary>
        public decimal ParentId { get; set; }

        /// <summary>
        /// 产品代码
        /// </summary>
        public string Symbol { get; set; }

        /// <summary>
        /// 产品类型
        /// </summary>
        public string SecurityType { get; set; }
         
        /// <summary>
        /// <para>标识该产品是否拥有远掉点。如USD/CAD没有远掉点，USD/CAD1W，USD/CAD2W，USD/CAD3W,USD/CAD1M,USD/CAD2M,USD/CAD3M</para>
        /// <para>默认为true</para>
        /// </summary>
        public bool FWDPointHasValue
        {
            get
            {
                return _FWDPointHasValue;
            }
            set
            {
                _FWDPointHasValue = value;
            }
        }
        /// <summary>
        /// Defaults to true; when false, MarketPrice returns 0 for every non-spot row.
        /// </summary>
        private bool _FWDPointHasValue = true;

        /// <summary>
        /// 市场价格
        /// </summary>
        public decimal MarketPrice
        {
            get
            {
                decimal result = 0.0M;

                // A summary row with children takes its price from its first child as a bid/ask
                // midpoint; with no children it falls through to the single-row logic below.
                if (this.IsSumMaturity)
                {
                    if (this.ChildList.Count > 0)
                    {
                        YgSum firstItem = this.ChildList[0];
                        //注：结果应按照交易面板上价格的要求来。
                        //第1位小数：2位；
                        //第2位小数：3位；
                        //第3位小数：4位；
                        //第4位小数：5位；
                        //最多支持6位小数：6位小数的只支持USD/BRL一个币种。
                        int digits = 0;
                        if (firstItem.SecurityType == "01")
                        {
                            // Spot prices round to YgPair.Nodecimal places, or to 0 places if that
                            // is unset; this reads the summary row's own YgPair, which throws if
                            // it is null.
                            digits = (YgPair.Nodecimal.HasValue ? (int)YgPair.Nodecimal.Value : 0);
                            result =( firstItem.Ask + firstItem.Bid) / 2;//即期。注：价格一直都有
                        }
                        else
                        {
                            string deci = firstItem.ForwardAsk.ToString();
                            // The decimal places are counted from the text of ForwardAsk: "1.2345"
                            // has its point at index 1, giving 6 - 1 - 1 = 4, and text without a
                            // point yields its full length.
                            digits = deci.Length - deci.IndexOf('.') - 1;
                            result = (firstItem.ForwardAsk + firstItem.ForwardBid) / 2;//远掉
                        }
                        //注：如果依然是没有值，则沿用绑定汇率数据源默认的规则：显示均显示0.00
                        if (!this.FWDPointHasValue && this.SecurityType != "01")
                        {
                            // This check uses this row's own FWDPointHasValue and SecurityType,
                            // not those of the first child.
                            return 0.00M;
                        }
                        else
                        {
                            return decimal.Round(result, digits);
                        }
                    }
                }
                // A single row picks a side: SideType "A" takes the ask, and any other value,
                // including null, takes the bid; security types other than 01, 02 and 03 keep 0.
                if (this.SecurityType == "01")
                {
                    if (this.SideType == "A")
                        result = Ask;
                    else
                        result = this.Bid;
                }
                else if (this.SecurityType == "02" || this.SecurityType == "03")
                {
                    if (this.SideType == "A")
                        result = this.ForwardAsk;
                    else
                        result = this.ForwardBid;
                }

                //注：如果依然是没有值，则沿用绑定汇率数据源默认的规则：显示均显示0.00
                if (!this.FWDPointHasValue && this.SecurityType != "01")
                {
                    return 0.00M;
                }

                return result;
            }
        }

        /// <summary>
        /// 交易价次
        /// </summary>
        public decimal DealPrice { get; set; }

        /// <summary>
        /// 交收类型
        /// </summary>
        public string SideType { get; set; }

        /// <summary>
        /// 期限日
        /// </summary>
        public string MaturityDate { get; set; }

        /// <summary>
        /// 交易额一
        /// </summary>
        public decimal Currency1 { get; set; }

        /// <summary>
        /// 交易额二
        /// </summary>
        public decimal Currency2 { get; set; }

        /// <summary>
        /// 损益
        /// </summary>
        public decimal PL
        {
            get
            {
                // PL is -Currency1 × (DealPrice - MarketPrice), divided by Quotation or by 1:
                // Currency1 100000, DealPrice 1.2000 and MarketPrice 1.2050 give 500, and a zero
                // MarketPrice gives 0 without touching YgPair.
                if (!string.IsNullOrEmpty(this.SecurityType))
                    return this.MarketPrice == 0.0M ? 0.0M : ((-1M * Currency1 * (DealPrice - MarketPrice)) / (this.YgPair.Quotation.HasValue ? this.YgPair.Quotation.Value : 1.00M));
                else
                    return pl;
            }
            set { pl = value; }
        }

        public string SymbolForUSD { get; set; }

        /// <summary>
        /// 损益金额($)
        /// </summary>
        public decimal PL_USD
        {
            get
            {
                // Characters 4 to 6 of Symbol are taken as the quote currency, as in "EUR/USD",
                // and a symbol shorter than seven characters throws; a USD quote returns PL
                // unconverted.
                if (this.Symbol.Substring(4, 3) == "USD")
                    return PL;
                else if (!string.IsNullOrEmpty(this.SecurityType))
                {
                    // SymbolForUSD decides the direction: a USD quote multiplies PL by RateUSD,
                    // and otherwise PL is divided, so 1000 with RateUSD 150 gives about 6.67; a
                    // zero rate leaves PL unconverted.
                    if (SymbolForUSD.Substring(4, 3) == "USD")
                        return PL * RateUSD;
                    else
                        return RateUSD != 0.00M ? PL / RateUSD : PL;
                }
                else
                    return pl_USD;
            }
            set { pl_USD = value; }
        }

        /// <summary>
        /// USD对应的汇率。
        /// </summary>
        public decimal RateUSD { get; set; }

        /// <summary>
        /// 产品信息
        /// </summary>
        public YgPair YgPair { get; set; }

        /// <summary>
        /// 近端价(我行卖出价)
        /// </summary>
        public decimal Ask { get; set; }

        /// <summary>
        /// 远端价(我行买入价)
        /// </summary>
        public decimal Bid { get; set; }

        /// <summary>
        /// 远点买入价
        /// </summary>
        public decimal ForwardAsk
        {
            get
            {
                // Without pair data or Pointsdigit, the forward price is 0, and MarketPrice then
                // reports that 0.
                if (this.YgPair == null || !this.YgPair.Pointsdigit.HasValue)
                    return 0.0M;
                // The spread is in points scaled by 10^Pointsdigit: Ask 1.2000, a spread of 25 and
                // Pointsdigit 4 give 1.2025.
                return Ask + ForwardAskSpread / (decimal)Math.Pow(10, (double)this.YgPair.Pointsdigit.Value);
            }
        }

        /// <summary>
        /// 远点卖出价
        /// </summary>
        public decimal ForwardBid
        {
            get
            {
                if (this.YgPair == null || !this.YgPair.Pointsdigit.HasValue)
                    return 0.0M;

                return Bid + ForwardBidSpread / (decimal)Math.Pow(10, (double)this.YgPair.Pointsdigit.Value);
            }
        }

        /// <summary>
        /// 近端驮掉点
        /// </summary>
        public decimal ForwardAskSpread
        {
            get
            {
                // Throws when YgPair is null; without FwdDispDps the spread is returned unrounded.
                if (!YgPair.FwdDispDps.HasValue)
                    return this.forwardAskSpread;
                // decimal.Round uses banker's rounding by default, so a midpoint goes to the even
                // digit: 2.5 at 0 places becomes 2.
                return decimal.Round(this.forwardAskSpread, (int)YgPair.FwdDispDps.Value);
            }
            set { forwardAskSpread = value; }
        }

        /// <summary>
        /// 远端驮掉点
        /// </summary>
        public decimal ForwardBidSpread
        {
            get
            {
                // Follows the same rules as ForwardAskSpread, including the throw when YgPair is
                // null.
                if (!YgPair.FwdDispDps.HasValue)
                    return this.forwardBidSpread;
                return decimal.Round(this.forwardBidSpread, (int)YgPair.FwdDispDps.Value);
            }
            set { forwardBidSpread = value; }
        }

        /// <summary>
        /// Only MarketPrice reads this list, and only for summary rows, where the element at index
        /// 0 sets the price, so the list order matters.
        /// </summary>
        public List<YgSum> ChildList = new List<YgSum>();

        /// <summary>
        /// 产品代码，计算得到charbase的Instrument字段
        /// </summary>
        public string Instrument { get; set; }

        /// <summary>
        /// Tern字段
        /// </summary>
        public string Tern { get; set; }

    }
}
