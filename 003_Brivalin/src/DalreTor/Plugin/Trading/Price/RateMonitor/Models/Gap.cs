/*
 * Holds the FE and CA gap values for one price category, and XML writes both gaps as attributes.
 * Its category id starts at -1 and has no attribute mapping. Percent is one static value for the
 * whole class, not a per-row value, and it starts at 100.
 */
using System.Xml.Serialization;
namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.Models
{
    public class Gap
    {
        #region private members

        /// <summary>
        /// FE GAP
        /// </summary>
        private decimal m_feGap = default(decimal);

        [XmlAttribute(AttributeName = "FEGAP")]
        public decimal FeGap
        {
            get { return m_feGap; }
            set { m_feGap = value; }
        }

        /// <summary>
        /// CA Gap
        /// </summary>
        [XmlAttribute(AttributeName = "CAGAP")]
        public decimal CaGap
        {
            get { return m_caGap; }
            set { m_caGap = value; }
        }

        /// <summary>
        /// PriceCategroyID.
        /// </summary>
        public int PriceCategroyId
        {
            get { return m_priceCategroyId; }
            set { m_priceCategroyId = value; }
        }

        /// <summary>
        /// XmlIgnore keeps this process-wide value out of serialized gaps, and changing it affects
        /// every Gap at once.
        /// </summary>
        [XmlIgnore]
        public static decimal Percent
        {
            get { return m_percent; }
            set { m_percent = value; }
        }
        #endregion
        /// <summary>
        /// CAGAP
        /// </summary>
        private decimal m_caGap = default(decimal);

        /// <summary>
        /// PriceCategroyId
        /// </summary>
        private int m_priceCategroyId = -1;

        private static decimal m_percent = 100;
    }
}
