/*
 * Holds one rate message with bid and ask prices, volumes, pair and feed names, all kept as
 * strings. Unlike BFSMsg, the key is stored exactly as assigned rather than rebuilt from parts.
 * Only Bid and Ask track assignment, through a flag array read by BidHasValue and AskHasValue.
 */
namespace Brivalin.Quariro.Plugin.Blender.Utils
{
    public class BRMMsg : IBMsg
    {
        #region Base Information

        private string key = "";
        public string Key
        {
            get
            { return key; }
            set
            {
                key = value;
            }
        }

        /// <summary>
        /// Starts at 4 when never assigned, and the setter accepts any integer without range
        /// checks.
        /// </summary>
        private int dps = 4;
        public int Dps
        {
            get
            { return dps; }
            set
            {
                dps = value;
            }
        }

        private bool[] flags = new bool[7];

        /// <summary>
        /// The valid states start true and do not depend on the HasValue flags, so a side can be
        /// marked invalid while it still holds a price.
        /// </summary>
        private bool bidStatus = true;
        public bool BidVaild
        {
            get
            { return bidStatus; }
            set
            {
                bidStatus = value;
            }
        }


        private bool askStatus = true;
        public bool AskVaild
        {
            get
            { return askStatus; }
            set
            {
                askStatus = value;
            }
        }


        public bool BidHasValue
        {
            get { return flags[0]; }
        }

        public bool AskHasValue
        {
            get { return flags[1]; }
        }

        private string bid = "";
        public string Bid
        {
            get { return bid; }
            set
            {
                bid = value;
                // Only a non-empty bid raises flag 0, and a later empty or null bid keeps it true,
                // so BidHasValue reports whether a bid was ever set, not whether one is present
                // now.
                if (!string.IsNullOrEmpty(bid))
                {
                    flags[0] = true;
                }
            }
        }

        private string ask = "";
        public string Ask
        {
            get { return ask; }
            set
            {
                ask = value;
                if (!string.IsNullOrEmpty(ask))
                {
                    flags[1] = true;
                }
            }
        }

        private string bidVolume = "";

        public string BidVolume
        {
            get { return bidVolume; }
            set { bidVolume = value; }
        }

        private string askVolume = "";

        public string AskVolume
        {
            get { return askVolume; }
            set { askVolume = value; }
        }

        private string pair = "";


        public string Pair
        {
            get { return pair; }
            set { pair = value; }
        }

        private string inFeedGroupShortName = "";

        public string InFeedGroupShortName
        {
            get { return inFeedGroupShortName; }
            set { inFeedGroupShortName = value; }
        }

        private string outFeedShortName = "";
        public string OutFeedShortName
        {
            get { return outFeedShortName; }
            set { outFeedShortName = value; }
        }

        #endregion
    }
}
