/*
 * Holds one arithmetic entry read from XML. XmlSerializer fills the four string properties from
 * the NAME, SHORTNAME, INSTRUMENT_SHORTNAME and CALCULATIONTYPE attributes. Every backing field
 * starts as an empty string, so an attribute missing from the XML reads back as empty rather than
 * null.
 */
using System.Xml.Serialization;

namespace Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Models
{
    public class Arithmetic
    {
        #region Fields
        private string m_name = "";
        /// <summary>
        /// Backs ShortName, so the SHORTNAME attribute ends up here; InstrumentShortName keeps its
        /// own separate field.
        /// </summary>
        private string m_arithmeticShortName = "";
        private string m_instrumentShortName = "";
        private string m_calculationType = "";
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets for name.
        /// </summary>
        [XmlAttribute(AttributeName = "NAME")]
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        /// <summary>
        /// Gets or sets for shortName.
        /// </summary>
        [XmlAttribute(AttributeName = "SHORTNAME")]
        public string ShortName
        {
            get { return m_arithmeticShortName; }
            set { m_arithmeticShortName = value; }
        }

        [XmlAttribute(AttributeName = "INSTRUMENT_SHORTNAME")]
        public string InstrumentShortName
        {
            get { return m_instrumentShortName; }
            set { m_instrumentShortName = value; }
        }

        /// <summary>
        /// Kept as the raw attribute text, with no check on its value.
        /// </summary>
        [XmlAttribute(AttributeName = "CALCULATIONTYPE")]
        public string CalculationType
        {
            get { return m_calculationType; }
            set { m_calculationType = value; }
        }
        #endregion
    }
}
