/*
 * Holds display state for one rate panel. It keeps base and market ask/bid fields seeded with
 * fixed sample rates, a rectangle for each rate area, and a placeholder row filled with runs of
 * '#'. It also keeps the rows, keyed by their Key text, with a header row added first.
 */
using System.Collections.Generic;
using System.Drawing;
using Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.ControlParts
{
    class FwdRateManager
    {
        public RateField BaseAsk;
        public RateField BaseBid;
        public RateField MarketAsk;
        public RateField MarketBid;

        public Rectangle BaseRateRect = new Rectangle();
        public Rectangle MarketRateRect = new Rectangle();

        public TernoRateItem DefaultDrawDemo ;
        /// <summary>
        /// Keyed by TernoRateItem.Key; Dictionary.Add throws on a duplicate key, so no later row
        /// may reuse the header's four-space key.
        /// </summary>
        public Dictionary<string, TernoRateItem> Items;

        public FwdRateManager()
        {
            // Each RateField starts with oldRateValue 0, so these positive seeds set ChangeIndex
            // to 3, as a rise.
            MarketAsk = new RateField("0.00","00",6.85512F);
            MarketBid = new RateField("0.00","00",6.86613F);
            BaseAsk = new RateField("0.00","00",6.8351F);
            BaseBid = new RateField("0.00","00",6.84511F);

            DefaultDrawDemo = new TernoRateItem();
            DefaultDrawDemo.Key = "####";
            DefaultDrawDemo.MaturityDate = "###########";
            DefaultDrawDemo.Days = "####";
            DefaultDrawDemo.AskRate = "########";
            DefaultDrawDemo.BidRate = "#########";
            DefaultDrawDemo.MarketAsk = "########";
            DefaultDrawDemo.MarketBid = "########";

            Items = new Dictionary<string, TernoRateItem>();
            TernoRateItem header = new TernoRateItem();
            header.Key = "    ";
            header.MaturityDate = "起息日";
            header.Days = "天数";
            header.AskRate = "买价";
            header.BidRate = "卖价";
            header.MarketAsk = "市场买价";
            header.MarketBid = "市场卖价";
            Items.Add(header.Key,header);
        }
    }
}
