/*
 * Models an FX swap inquiry order on top of BaseInquiryOrder and keeps its per-leg data in a list
 * of NoSideSwap objects. Side, Dps, AmountDps and both descriptions read from or write to the
 * first element of NoSides. That list must therefore hold at least one entry before any of them is
 * used, and the constructor does not create it. ConvertTo passes the order to
 * DealConvertUtil.ConvertToFxDeal.
 */
using System;
using System.Collections.Generic;
using Ats.Foundation;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.YG.Plugin.Trading.Utils;
using Brivalin.Quariro.Utils.Public;
using Brivalin.Quariro.Utils.Public.Objects;

namespace Brivalin.YG.Plugin.Trading.FX.Swap.Model
{
    [Serializable]
    public class FXCSwapOrder : BaseInquiryOrder
    {
        /// <summary>
        /// 0 selects the Chinese taker text and 1 the English text; the value is fixed at
        /// construction, so a later language switch does not change an existing order.
        /// </summary>
        int m_language;

        public FXCSwapOrder()
        {
            
            m_language = EnvDef.CurrentLanguageType == LanguageType.zh_CN ? 0 : 1;
        }

        public override string SecurityType
        {
            get
            {
                return _securityType;
            }
            set
            {
                _securityType = value;
            }
        }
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
        public List<NoSideSwap> NoSides { get; set; }
        /// <summary>
        /// Default returned by SecurityType until a setter replaces it.
        /// </summary>
        string _securityType = "FXSWAP";


        #region 实现Order基类必需的属性
        public override string MakerDescription
        {
            get
            {
                var s = NoSides[0];
                var format = "Bank {0} {1} vs {2} At {3}";
                // Side 1 is worded as the bank selling here, while TakerDescription words the same
                // Side 1 as the taker buying.
                var sell_buy = s.Side == 1 ? "Sells" : "Buys";
                string near1str = string.Format("{0:N2}", s.NearAmount1);
                // Symbol must contain '/': "EUR/USD" gives EUR and then USD.
                var symbol = Symbol.Split('/')[0];
                var ccy2 = Symbol.Split('/')[1];
                // TradeDate is cut at characters 0-3, 4-5 and 6-7 with slashes between them, so it
                // needs at least eight characters; a null TradeDate leaves the time part empty.
                var transactTime = TradeDate != null ? (TradeDate.Substring(0, 4) + "/" + TradeDate.Substring(4, 2) + "/" + TradeDate.Substring(6, 2) + " " + TransactTime) : "";
                return string.Format(format, sell_buy, symbol, ccy2, transactTime);
            }
        }

        public override string TakerDescription
        {
            get 
            {
                if (this.m_language == 0)
                {
                    return string.Format("{0} {1} vs {2} {3}", Side == 1 ? "我方买" : "我方卖", Symbol.Split('/')[0], Symbol.Split('/')[1], NoSides[0].SpotDate);
                }
                else
                {
                    return string.Format("I {0} {1} vs {2} {3}", Side == 1 ? "Buy" : "Sell", Symbol.Split('/')[0], Symbol.Split('/')[1], NoSides[0].SpotDate);
                }
            }
        }
        #endregion

        public override Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.IInquiryOrder ConvertTo()
        {
            return DealConvertUtil.ConvertToFxDeal(this);
        }
    }
}
