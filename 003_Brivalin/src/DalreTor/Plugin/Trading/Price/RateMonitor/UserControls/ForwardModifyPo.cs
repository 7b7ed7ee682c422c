/*
 * Holds one row of forward-rate data as plain mutable properties, each backed by a private field
 * with no validation or change notification, so callers set and read values directly. Most values
 * are strings: the quote fields start as "N/A", Feed, SwapFeed, Left, Right, Top and Bottom start
 * as "0", and both status fields start at Models.MQStatus.Stoped. Separate boolean flags record
 * editing for bid, ask, swap bid and swap ask, and nothing in the class links them to the values
 * they sit beside. Rows sort by the integer NoDay through CompareTo, which is the class's only
 * logic.
 */
using System;


namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.UserControls
{
    /// <summary>
    /// Implements the non-generic IComparable, so default-comparer sorts such as List.Sort() with
    /// no arguments order instances by NoDay.
    /// </summary>
    public class ForwardModifyPo:IComparable
    {
        private String _Tenor="";
        /// <summary>
        /// Each editing flag starts false and is changed only by its setter, so it stays set until
        /// a caller clears it.
        /// </summary>
        private bool _bidEditing=false;
        private bool _askEditing=false;
        private String _feed="0";
        private String _ValueDate = "";
        private String _Days = "";
        /// <summary>
        /// Quotes are kept as text, which lets the placeholder "N/A" stand in the same field that
        /// later holds a value.
        /// </summary>
        private String _Bid = "N/A";
        private String _Ask = "N/A";
        private String _FeedBid = "N/A";
        private String _FeedAsk = "N/A";
        private String _Status = Models.MQStatus.Stoped;
        /// <summary>
        /// These four values are stored as strings and default to "0", not to an empty string.
        /// </summary>
        private string m_left = "0";
        private string m_right = "0";
        private string m_top = "0";
        private string m_bottom = "0";
        /// <summary>
        /// Both spreads default to an empty string, unlike the quote fields ("N/A") and the feed
        /// fields ("0").
        /// </summary>
        private string m_bidSpread="";
        private string m_askSpread = "";
        private string m_swapFeed = "0";
        /// <summary>
        /// The swap status starts from the same constant as _Status but is held separately, so the
        /// two statuses can differ.
        /// </summary>
        private string m_swapStatus = Models.MQStatus.Stoped;
        private string m_swapBid = "N/A";
        private bool _swapaskEditing = false;
        private bool _swapbidEditing = false;
        private string m_swapAsk = "N/A";
        /// <summary>
        /// The sort key defaults to 0, so rows whose NoDay is never set all compare equal to each
        /// other.
        /// </summary>
        private int m_noDay = 0;
        #region constructor
        public ForwardModifyPo()
        {
        }
        #endregion

        #region property
        public bool BidEditing
        {
            get
            {
                return _bidEditing;
            }
            set
            {
                _bidEditing = value;
            }
        }

        public string Feed
        {
            get
            {
                return _feed;
            }
            set
            {
                _feed = value;
            }
        }
    
        public bool AskEditing
        {
            get
            {
                return _askEditing;
            }
            set
            {
                _askEditing = value;
            }
        }

        public String Tenor
        {
            get
            {
                return _Tenor;
            }
            set
            {
                 _Tenor=value;
            }
        }

        public String ValueDate
        {
            get
            {
                return _ValueDate;
            }
            set
            {
                _ValueDate = value;
            }
        }
        public String Days
        {
            get
            {
                return _Days;
            }
            set
            {
                _Days = value;
            }
        }
        public String Bid
        {
            get
            {
                return _Bid;
            }
            set
            {
                _Bid = value;
            }
        }
        public String Ask
        {
            get
            {
                return _Ask;
            }
            set
            {
                _Ask = value;
            }
        }
        public String FeedBid
        {
            get
            {
                return _FeedBid;
            }
            set
            {
                _FeedBid = value;
            }
        }
        public String FeedAsk
        {
            get
            {
                return _FeedAsk;
            }
            set
            {
                _FeedAsk = value;
            }
        }

        public String Left
        {
            get
            {
                return m_left;
            }
            set
            {
                m_left = value;
            }
        }
        public String Right
        {
            get
            {
                return m_right;
            }
            set
            {
                m_right = value;
            }
        }
        public String Top
        {
            get
            {
                return m_top;
            }
            set
            {
                m_top = value;
            }
        }
        public String Bottom
        {
            get
            {
                return m_bottom;
            }
            set
            {
                m_bottom = value;
            }
        }
        public String Status
        {
            get
            {
                return _Status;
            }
            set
            {
                _Status = value;
            }
        }
        public string BidSpread
        {
            get
            {
                return m_bidSpread;
            }
            set
            {
                m_bidSpread = value;
            }
        }
        public string AskSpread
        {
            get
            {
                return m_askSpread;
            }
            set
            {
                m_askSpread = value;
            }
        }
        public string SwapFeed
        {
            get
            {
                return m_swapFeed;
            }
            set
            {
                m_swapFeed = value;
            }
        }

        public string SwapStatus
        {
            get
            {
                return m_swapStatus;
            }
            set
            {
                m_swapStatus = value;
            }
        }
        public string SwapBid
        {
            get
            {
                return m_swapBid;
            }
            set
            {
                m_swapBid = value;
            }
        }
        public bool SwapBidEditing
        {
            get
            {
                return _swapbidEditing;
            }
            set
            {
                _swapbidEditing = value;
            }
        }

        public bool SwapAskEditing
        {
            get
            {
                return _swapaskEditing;
            }
            set
            {
                _swapaskEditing = value;
            }
        }
        public string SwapAsk
        {
            get
            {
                return m_swapAsk;
            }
            set
            {
                m_swapAsk = value;
            }
        }
		
		/// <summary>
		/// Integer key read by CompareTo; it is the only member that affects sort order.
		/// </summary>
		public int NoDay
      
        {
           get
           {
               return m_noDay;
           }
           set
           {
               m_noDay = value;
           }
        }




    #endregion

        /// <summary>
        /// Returns the sign of NoDay.CompareTo, for example this.NoDay = 30 against po.NoDay = 90
        /// gives a negative result, so the 30-day row sorts first.
        /// </summary>
        public int CompareTo(object obj)
        {
            int result = 0;
            // The as cast yields null for a null argument or an object of another type, so neither
            // case throws.
            ForwardModifyPo po = obj as ForwardModifyPo;
            // When the cast fails, result keeps its initial 0, and the argument is reported as
            // equal to this row.
            if (po!=null)
            {
                result = NoDay.CompareTo(po.NoDay);
            }
            return result;
        }

    }
}
