/*
 * Models one swap spread row for a currency pair, price category and tenor, shaped like the
 * forward spread row but without its second bid and ask values. Bid and Ask, and the BidFormat and
 * AskFormat text views that call them, set IsChanged when the value differs; nothing here clears
 * it. Most properties map to XML attributes, and CompareTo orders rows by day count.
 */
using System;
using System.Xml.Serialization;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.Models
{
    /// <summary>
    /// Swap Spread 
    /// </summary>
    public class SwapSpread : IComparable
    {
        #region private members
        /// <summary>
        /// Set to true by Bid and Ask when the value really changes, and it stays true until a
        /// caller assigns false.
        /// </summary>
        private bool m_isChanged = false;

        public bool IsChanged
        {
            get { return m_isChanged; }
            set { m_isChanged = value; }
        }

        /// <summary>
        /// Starts as SpreadType.FWD, and the class never changes it.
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
                // Numeric comparison: 0.30 over 0.3 leaves IsChanged as it was, while 0.31 over
                // 0.3 sets it; the new value is stored in both cases.
                if (!value.Equals(m_bid))
                {
                    m_isChanged = true;
                }
                m_bid = value;
            }
        }

        /// <summary>
        /// Text view of Bid in the current culture; its setter goes through Bid, so change tracking
        /// still applies, and Convert.ToDecimal throws FormatException on non-numeric text.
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
        /// Sort key that CompareTo reads.
        /// </summary>
        private int m_noDay = 0;

        [XmlAttribute(AttributeName = "NODAY")]
        public int NoDay
        {
            get { return m_noDay; }
            set { m_noDay = value; }
        }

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
        /// Joins four fields with no separator: "X", "EURUSD", "A" and "3M" give "XEURUSDA3M".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}{1}{2}{3}", ArtithmeticName, PairName, PriceCategroyName, Tenor);
        }

        /// <summary>
        /// Sorts ascending by NoDay, so NoDay 30 against 90 returns a negative value. A null or
        /// non-SwapSpread argument returns 0 instead of throwing, so a mixed list sorts those
        /// entries as equal.
        /// </summary>
        public int CompareTo(object obj)
        {
            int redInt = 0;
            SwapSpread tmpRow = obj as SwapSpread;
            if (null != tmpRow)
            {
                redInt = this.NoDay.CompareTo(tmpRow.NoDay);
            }
            return redInt;
        }
    }
}
