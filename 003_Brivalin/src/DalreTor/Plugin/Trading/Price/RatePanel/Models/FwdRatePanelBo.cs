/*
 * Holds one row of two forward quote legs, numbered 1 and 2. Each leg has a tenor, a bid and an
 * ask stored as text, plus a PriceChangeType for its bid and one for its ask. Every change type
 * starts at None, so a new object reports no movement on either side until a caller sets one.
 */
namespace Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.Models
{
    public class FwdRatePanelBo
    {
        private PriceChangeType bidChangeType1 = PriceChangeType.None;

        public PriceChangeType BidChangeType1
        {
            get { return bidChangeType1; }
            set { bidChangeType1 = value; }
        }
        private PriceChangeType askChangeType1 = PriceChangeType.None;

        public PriceChangeType AskChangeType1
        {
            get { return askChangeType1; }
            set { askChangeType1 = value; }
        }
        private PriceChangeType bidChangeType2 = PriceChangeType.None;

        public PriceChangeType BidChangeType2
        {
            get { return bidChangeType2; }
            set { bidChangeType2 = value; }
        }
        private PriceChangeType askChangeType2 = PriceChangeType.None;

        public PriceChangeType AskChangeType2
        {
            get { return askChangeType2; }
            set { askChangeType2 = value; }
        }
        /// <summary>
        /// Tenors and prices are plain strings; nothing here parses or validates them, so their
        /// format is left entirely to whoever fills the object.
        /// </summary>
        private string tenor1;

        public string Tenor1
        {
            get { return tenor1; }
            set { tenor1 = value; }
        }
        private string bid1;

        public string Bid1
        {
            get { return bid1; }
            set { bid1 = value; }
        }
        private string ask1;

        public string Ask1
        {
            get { return ask1; }
            set { ask1 = value; }
        }

        
      
        private string tenor2;

        public string Tenor2
        {
            get { return tenor2; }
            set { tenor2 = value; }
        }
        private string bid2;

        public string Bid2
        {
            get { return bid2; }
            set { bid2 = value; }
        }
        private string ask2;

        public string Ask2
        {
            get { return ask2; }
            set { ask2 = value; }
        }
    }
}
