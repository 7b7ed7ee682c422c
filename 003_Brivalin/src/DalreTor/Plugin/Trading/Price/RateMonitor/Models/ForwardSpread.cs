/*
 * Models one forward spread row for a currency pair, price category and tenor, and marks itself
 * changed when its bid or ask gets a different value. Bid and Ask, and the BidFormat and AskFormat
 * text views that call them, set IsChanged; no member here clears it, so the owner must reset it
 * after handling a change. Most properties map to XML attributes for XmlSerializer, and CompareTo
 * lets lists of rows sort by day count.
 */
using System;
using System.Xml.Serialization;
namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.Models
{
    /// <summary>
    /// Forward Spread 
    /// </summary>
    public class ForwardSpread : IComparable
    {
        #region private members
        /// <summary>
        /// Sticky flag: the Bid and Ask setters only ever set it to true, and it returns to false
        /// only when a caller assigns false.
        /// </summary>
        private bool m_isChanged = false;

        public bool IsChanged
        {
            get { return m_isChanged; }
            set { m_isChanged = value; }
        }

        /// <summary>
        /// Starts as the forward kind from SpreadType, and nothing in this class changes it.
        /// </summary>
        private string m_symbolType = SpreadType.FWD;

        public string SymbolType
        {
            get { return m_symbolType; }
            set { m_symbolType = value; }
        }

        private string m_tenor = "";

        [XmlAttribute(AttributeName = "TENOR")]
        public string Tenor
        {
            get { return m_tenor; }
            set { m_tenor = value; }
        }

        private decimal m_bid = default(decimal);

        [XmlAttribute(AttributeName = "BID")]
        public decimal Bid
        {
            get { return m_bid; }
            set
            {
                // Decimal equality compares numeric value and ignores scale, so 1.50 over 1.5
                // leaves IsChanged as it was, while 1.50 over 1.49 sets it; the new value is
                // stored in both cases.
                if (!value.Equals(m_bid))
                {
                    m_isChanged = true;
                }
                m_bid = value;
            }
        }

        /// <summary>
        /// The second bid and ask values never touch IsChanged and have no XML attribute mapping.
        /// </summary>
        private decimal m_bid2 = default(decimal);

        public decimal Bid2
        {
            get { return m_bid2; }
            set { m_bid2 = value; }
        }

        private decimal m_ask2 = default(decimal);

        public decimal Ask2
        {
            get { return m_ask2; }
            set { m_ask2 = value; }
        }

        /// <summary>
        /// Text view of Bid in the current culture; the setter goes through Bid, so a different
        /// parsed value sets IsChanged, and non-numeric text makes Convert.ToDecimal throw
        /// FormatException.
        /// </summary>
        public string BidFormat
        {
            get { return Bid.ToString(); }
            set { Bid = Convert.ToDecimal(value); }
        }

        public string AskFormat
        {
            get { return Ask.ToString(); }
            set { Ask = Convert.ToDecimal(value); }
        }

        private decimal m_ask = default(decimal);

        [XmlAttribute(AttributeName = "ASK")]
        public decimal Ask
        {
            get { return m_ask; }
            set
            {
                if (!value.Equals(m_ask))
                {
                    m_isChanged = true;
                }
                m_ask = value;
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
        /// Day count that CompareTo uses to order rows.
        /// </summary>
        private int m_noDay = 0;

        [XmlAttribute(AttributeName = "NODAY")]
        public int NoDay
        {
            get { return m_noDay; }
            set { m_noDay = value; }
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

        private int m_dps_1 = -1;

        [XmlAttribute(AttributeName = "Dps_1")]
        public int Dps_1
        {
            get { return m_dps_1; }
            set { m_dps_1 = value; }
        }
        #endregion

        /// <summary>
        /// Joins the four fields with no separator: ArtithmeticName "X", PairName "EURUSD",
        /// PriceCategroyName "A" and Tenor "1M" give "XEURUSDA1M".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}{1}{2}{3}", ArtithmeticName, PairName, PriceCategroyName, Tenor);
        }

        /// <summary>
        /// Sorts ascending by NoDay: a row with NoDay 7 compared with one at 30 returns a negative
        /// value, so it sorts first. A null argument, or any object that is not a ForwardSpread,
        /// returns 0 and counts as equal rather than throwing.
        /// </summary>
        public int CompareTo(object obj)
        {
            int redInt = 0;
            ForwardSpread tmpRow = obj as ForwardSpread;
            if (null != tmpRow)
            {
                redInt = this.NoDay.CompareTo(tmpRow.NoDay);
            }
            return redInt;
        }
    }
}
