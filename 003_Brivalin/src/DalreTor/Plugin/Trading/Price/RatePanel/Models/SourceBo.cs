/*
 * Holds a single quote: a tenor, a bid and an ask stored as text, each side with a PriceChangeType
 * that starts at None.
 */
namespace Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.Models
{ 
    public class SourceBo
    {
        private PriceChangeType bidChangeType = PriceChangeType.None;

        public PriceChangeType BidChangeType
        {
            get { return bidChangeType; }
            set { bidChangeType = value; }
        }
        private PriceChangeType askChangeType = PriceChangeType.None;

        public PriceChangeType AskChangeType
        {
            get { return askChangeType; }
            set { askChangeType = value; }
        }
        /// <summary>
        /// No parsing or validation happens here; the stored text is returned exactly as it was
        /// set.
        /// </summary>
        private string tenor;

        public string Tenor
        {
            get { return tenor; }
            set { tenor = value; }
        }
        private string bid;

        public string Bid
        {
            get { return bid; }
            set { bid = value; }
        }

        private string ask;

        public string Ask
        {
            get { return ask; }
            set { ask = value; }
        }
    }
}
