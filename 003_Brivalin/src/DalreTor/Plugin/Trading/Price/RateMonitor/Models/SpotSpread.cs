/*
 * Models the spot spread row for a currency pair and price category, holding a primary set of
 * spread and price values and a parallel set whose names end in 2. Only BidSpread, AskSpread and
 * GenBid mark the row changed when given a different value; the attention values, bid, ask and the
 * whole second set are stored silently. IsChanged is never cleared here, so whoever consumes the
 * change must reset it. Most members map to named XML attributes for XmlSerializer, while
 * IsChanged, SymbolType and Time have no attribute mapping.
 */
using System;
using System.Xml.Serialization;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.Models
{
    /// <summary>
    /// Spot spread.
    /// </summary>
    public class SpotSpread
    {
        #region private members
        /// <summary>
        /// Sticky: once a tracked setter sets it, it stays true until a caller assigns false, so
        /// several edits between two checks show up as a single change.
        /// </summary>
        private bool m_isChanged = false;
        /// <summary>
        /// True if the value change, else False.
        /// </summary>
        public bool IsChanged
        {
            get { return m_isChanged; }
            set { m_isChanged = value; }
        }
        /// <summary>
        /// Starts as the spot kind from SpreadType; unlike the forward and swap rows, this row has
        /// no tenor or day count.
        /// </summary>
        private string m_symbolType = SpreadType.SPOT;
        public string SymbolType
        {
            get { return m_symbolType; }
            set { m_symbolType = value; }
        }

        private decimal m_bidSpread = default(decimal);
        /// <summary>
        /// Bid spread.
        /// </summary>
        [XmlAttribute(AttributeName = "BidSpread")]
        public decimal BidSpread
        {
            get { return m_bidSpread; }
            set
            {
                // Decimal Equals compares numeric value and ignores scale: 2.0 over 2.00 leaves
                // the flag alone, while 2.0 over 2.1 sets it. The value is stored either way.
                if (!value.Equals(m_bidSpread))
                {
                    m_isChanged = true;
                }
                m_bidSpread = value;
            }
        }

        private decimal m_askSpread = default(decimal);
        /// <summary>
        /// Ask spread.
        /// </summary>
        [XmlAttribute(AttributeName = "AskSpread")]
        public decimal AskSpread
        {
            get { return m_askSpread; }
            set
            {
                // Same rule as BidSpread: only a numerically different ask spread sets IsChanged.
                if (!value.Equals(m_askSpread))
                {
                    m_isChanged = true;
                }
                m_askSpread = value;
            }
        }

        /// <summary>
        /// The attention values, like Bid and Ask below, are stored without setting IsChanged, so
        /// editing only these never marks the row changed.
        /// </summary>
        private decimal m_attnBid = default(decimal);
        /// <summary>
        /// Attn bid spread.
        /// </summary>
        [XmlAttribute(AttributeName = "AttnBid")]
        public decimal AttnBid
        {
            get { return m_attnBid; }
            set { m_attnBid = value; }
        }

        private decimal m_attnAsk = default(decimal);
        /// <summary>
        /// Atnn ask spread.
        /// </summary>
        [XmlAttribute(AttributeName = "AttnAsk")]
        public decimal AttnAsk
        {
            get { return m_attnAsk; }
            set { m_attnAsk = value; }
        }

        private decimal m_bid = default(decimal);
        /// <summary>
        /// Spot bid spread.
        /// </summary>
        [XmlAttribute(AttributeName = "BID")]
        public decimal Bid
        {
            get { return m_bid; }
            set { m_bid = value; }
        }

        private decimal m_ask = default(decimal);
        /// <summary>
        /// Spot ask spread.
        /// </summary>
        [XmlAttribute(AttributeName = "ASK")]
        public decimal Ask
        {
            get { return m_ask; }
            set { m_ask = value; }
        }

        private decimal m_genBid = default(decimal);
        /// <summary>
        /// Spot gen spread.
        /// </summary>
        [XmlAttribute(AttributeName = "GENBID")]
        public decimal GenBid
        {
            get { return m_genBid; }
            set
            {
                // GenBid is the third and last primary value whose setter sets IsChanged.
                if (!value.Equals(m_genBid))
                {
                    m_isChanged = true;
                }
                m_genBid = value;
            }
        }
        /// <summary>
        /// Stays -1 until a category id is assigned.
        /// </summary>
        private int m_priceCategroyId = -1;

        [XmlAttribute(AttributeName = "CATEGORY")]
        public int PriceCategroyId
        {
            get { return m_priceCategroyId; }
            set { m_priceCategroyId = value; }
        }

        private string m_priceCategroyName = "";

        [XmlAttribute(AttributeName = "CATEGORYNAME")]
        public string PriceCategroyName
        {
            get { return m_priceCategroyName; }
            set { m_priceCategroyName = value; }
        }

        private string m_pairName = "";

        [XmlAttribute(AttributeName = "PAIRNAME")]
        public string PairName
        {
            get { return m_pairName; }
            set { m_pairName = value; }
        }

        private string m_artithmeticName = "";

        [XmlAttribute(AttributeName = "ArtithmeticName")]
        public string ArtithmeticName
        {
            get { return m_artithmeticName; }
            set { m_artithmeticName = value; }
        }
        /// <summary>
        /// Null until assigned, and it has no XML attribute mapping.
        /// </summary>
        private DateTime? m_time = null;

        public DateTime? Time
        {
            get { return m_time; }
            set { m_time = value; }
        }



        private string m_status = "";

        [XmlAttribute(AttributeName = "Status")]
        public string Status
        {
            get { return m_status; }
            set { m_status = value; }
        }

        private string m_userName = "";

        [XmlAttribute(AttributeName = "UserName")]
        public string UserName
        {
            get { return m_userName; }
            set { m_userName = value; }
        }

        /// <summary>
        /// Stays -1 until a value is assigned.
        /// </summary>
        private int m_dps_1 = -1;

        [XmlAttribute(AttributeName = "Dps_1")]
        public int Dps_1
        {
            get { return m_dps_1; }
            set { m_dps_1 = value; }
        }
        #endregion

        /// <summary>
        /// The second set copies the first set's names with a 2 suffix and has its own XML
        /// attribute names, but none of its setters touch IsChanged, so edits here alone never mark
        /// the row changed.
        /// </summary>
        private decimal m_bidSpread2 = default(decimal);
        /// <summary>
        /// Bid spread 2.
        /// </summary>
        [XmlAttribute(AttributeName = "BidSpread2")]
        public decimal BidSpread2
        {
            get { return m_bidSpread2; }
            set { m_bidSpread2 = value; }
        }

        private decimal m_askSpread2 = default(decimal);
        /// <summary>
        /// Ask spread 2.
        /// </summary>
        [XmlAttribute(AttributeName = "AskSpread2")]
        public decimal AskSpread2
        {
            get { return m_askSpread2; }
            set { m_askSpread2 = value; }
        }

        private decimal m_attnBid2 = default(decimal);
        /// <summary>
        /// Attn bid spread2.
        /// </summary>
        [XmlAttribute(AttributeName = "AttnBid2")]
        public decimal AttnBid2
        {
            get { return m_attnBid2; }
            set { m_attnBid2 = value; }
        }

        private decimal m_attnAsk2 = default(decimal);
        /// <summary>
        /// Atnn ask spread2.
        /// </summary>
        [XmlAttribute(AttributeName = "AttnAsk2")]
        public decimal AttnAsk2
        {
            get { return m_attnAsk2; }
            set { m_attnAsk2 = value; }
        }

        private decimal m_bid2 = default(decimal);
        /// <summary>
        /// Spot bid spread2.
        /// </summary>
        [XmlAttribute(AttributeName = "BID2")]
        public decimal Bid2
        {
            get { return m_bid2; }
            set { m_bid2 = value; }
        }

        private decimal m_ask2 = default(decimal);
        /// <summary>
        /// Spot ask spread2.
        /// </summary>
        [XmlAttribute(AttributeName = "ASK2")]
        public decimal Ask2
        {
            get { return m_ask2; }
            set { m_ask2 = value; }
        }

        private decimal m_genBid2 = default(decimal);
        /// <summary>
        /// Spot gen spread2.
        /// </summary>
        [XmlAttribute(AttributeName = "GENBID2")]
        public decimal GenBid2
        {
            get { return m_genBid2; }
            set { m_genBid2 = value; }
        }
    }
}
