/*
 * Builds a CRateEntityEx for a symbol, taking the key, the symbol names and the price type from
 * the symbol, and taking every price, spread, currency and pair setting from fixed sample values.
 */
using Ats.Model.YG;
using Brivalin.YG.Common.Model;
using Brivalin.UI.CRateControl;
using System;

namespace Brivalin.YG.Plugin.Crossing.RatePanel.Model
{
    public class CRateDataSource  
    {
        public static CRateEntityEx getCRateEntityEx(Symbol symbol)
        {
            CRateEntityEx temp = new CRateEntityEx();
            // The key joins account, trading style, short name and tenor with no separator.
            temp.Key = $"{symbol.Account}{symbol.TradingStyle}{symbol.Shortname}{symbol.Tenor}";
            temp.Time = DateTime.Now.ToString("yyyy/MM/dd hh:mm:ss");
            temp.SymbolCode = symbol.Shortname;
            temp.Ask = 1.3272M;
            temp.Bid = 1.3283M;
            temp.L = 1.3223M;
            temp.H = 1.3295M;
            temp.SymbolEn = symbol.Shortname;
            temp.Chgp = -1.8M;
            temp.Chg = 1.8232M;
            temp.BIndicator = "1";
            temp.AIndicator = "-1";
            temp.SymbolCn = "USD";
            temp.DealCcy = "USD";
            temp.BaseCcy = "CNY";
            // An even hash gives FORWARD; any other hash gives SPOT, including a negative odd hash
            // whose remainder is -1.
            temp.PriceType = (symbol).GetHashCode() % 2 == 0 ? "FORWARD" : "SPOT";  
            // These assignments replace the earlier Ask and Bid values, so the stored values are
            // 1.3272 and 1.3296.
            temp.Ask = 1.3272M;
            temp.Bid = 1.3296M;
            temp.ForwardAskSpread = 0.1322M;
            temp.ForwardBidSpread = 0.1322M;
            temp.YgPair = new YgPair() { Shortname = "USD/EUR", Dps = 2, Bignumoffset = 2, Bignums = 4, FwdDispDps = 2 };
            temp.YgSymbolRt = new YgSymbolRt();
            return temp;
        }
    }
}
