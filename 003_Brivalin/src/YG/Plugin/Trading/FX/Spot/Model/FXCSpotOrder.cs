/*
 * Models an FX spot/forward inquiry order whose per-side data lives in the first NoSideSpot of
 * NoSides. Side, Dps and AmountDps read and write NoSides[0]; a null or empty list reads as 0, and
 * writes are dropped only when the list is null. MakerDescription and TakerDescription build
 * display text from that first side, the '/'-separated Symbol and the trade date. ConvertTo hands
 * the whole order to DealConvertUtil.
 */
using Brivalin.Quariro.Utils.Public;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.YG.Plugin.Trading.Utils;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brivalin.YG.Plugin.Trading.FX.Spot.Model
{
    [Serializable]
    public class FXCSpotOrder : BaseInquiryOrder
    {
        private string _securityType = "FXSPOT/FXFWD";
        public override string SecurityType
        {
            get { return _securityType; }
            set { _securityType = value; }
        }

        public List<NoSideSpot> NoSides { get; set; }

        public override int Side
        {
            get
            {
                // A null or empty list returns 0 here; the setters skip a null list, but throw on
                // index 0 of an empty one.
                if (NoSides == null || NoSides.Count() == 0) return 0;
                return NoSides[0].Side;
            }
            set
            {
                if (NoSides != null)
                {
                    NoSides[0].Side = value;
                }
            }
        }

        /// <summary>
        /// Dps and AmountDps follow the same first-side pattern as Side.
        /// </summary>
        public override int Dps
        {
            get
            {
                if (NoSides == null || NoSides.Count() == 0) return 0;
                return NoSides[0].Dps;
            }
            set
            {
                if (NoSides != null)
                {
                    NoSides[0].Dps = value;
                }
            }
        }

        public override int AmountDps
        {
            get
            {
                if (NoSides == null || NoSides.Count() == 0) return 0;
                return NoSides[0].AmountDps;
            }
            set
            {
                if (NoSides != null)
                {
                    NoSides[0].AmountDps = value;
                }
            }
        }

        #region 外汇市场使用的订单处理、价格计算、展示相关逻辑

        /// <summary>
        /// Fixed per instance when the order is created, so a later language change does not alter
        /// existing orders.
        /// </summary>
        int m_language = EnvDef.CurrentLanguageType == LanguageType.SimpleChinese ? 0 : 1;//0中文 1英文

        public override string MakerDescription
        {
            get
            {
                if (NoSides == null || NoSides.Count() == 0) return "";
                NoSideSpot noSide = NoSides[0];
                string template = "Bank {0} {1} vs {2} At {3}";
                // The bank is described as taking the opposite side: Side 1 (buy) reads Sells, and
                // any other value reads Buys.
                string buySell = noSide.Side == 1 ? "Sells" : "Buys";
                string amountFormat = string.Format("{0:N2}", noSide.Amount1);
                // Symbol must contain '/', or index 1 throws; "EUR/USD" gives "EUR" and "USD".
                string symbol_1 = Symbol.Split('/')[0];
                string symbol_2 = Symbol.Split('/')[1];
                // TradeDate must be at least eight characters in yyyyMMdd form. "20170401" with
                // TransactTime "10:00:00" gives "2017/04/01 10:00:00", while a null TradeDate
                // gives an empty time.
                string oDateTime = TradeDate != null ? TradeDate.Substring(0, 4) + "/" + TradeDate.Substring(4, 2) + "/" + TradeDate.Substring(6, 2) + " " + TransactTime : "";
                return string.Format(template, buySell, symbol_1, symbol_2, oDateTime);
            }
        }

        public override string TakerDescription
        {
            get
            {
                if (NoSides == null || NoSides.Count() == 0) return "";
                // Only 0 (Simplified Chinese) selects the Chinese text; all other languages get
                // English.
                if (m_language == 0)
                    return string.Format("{0} {1} vs {2} {3}", Side == 1 ? "我方买" : "我方卖", Symbol.Split('/')[0], Symbol.Split('/')[1], NoSides[0].ValueDate);
                else
                    return string.Format("I {0} {1} vs {2} {3}", Side == 1 ? "Buy" : "Sell", Symbol.Split('/')[0], Symbol.Split('/')[1], NoSides[0].ValueDate);
            }
        }

        public override IInquiryOrder ConvertTo()
        {
            return DealConvertUtil.ConvertToFxDeal(this);
        }
        #endregion
    }
}
