/*
 * Maps one price category from the SHORTNAME, NAME, DEFAULTSETUP and INSTRUMENTGROUP XML
 * attributes, with the text fields defaulting to empty strings.
 */
using System;
using System.Xml.Serialization;

namespace Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Models
{
    [Serializable]
    public class PriceCategroy
    {
        #region Fields
        private string m_shortName = "";
        private string m_Name = "";
        private int m_defaultShow = 0;
        private string m_instrumentGroup = "";
        #endregion

        #region Properties

        [XmlAttribute(AttributeName = "SHORTNAME")]
        public string ShortName
        {
            get { return m_shortName; }
            set { m_shortName = value; }
        }

        [XmlAttribute(AttributeName = "NAME")]
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// DEFAULTSETUP feeds DefaultShow and must hold an integer for XmlSerializer to read it; a
        /// missing attribute leaves the value at 0.
        /// </summary>
        [XmlAttribute(AttributeName = "DEFAULTSETUP")]
        public int DefaultShow
        {
            get { return m_defaultShow; }
            set { m_defaultShow = value; }
        }

        [XmlAttribute(AttributeName = "INSTRUMENTGROUP")]
        public string InstrumentGroup
        {
            get { return m_instrumentGroup; }
            set { m_instrumentGroup = value; }
        }
        #endregion
    }
}
