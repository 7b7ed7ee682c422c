/*
 * Plain record that XmlSerializer reads and writes as two attributes, ShortName and Nodays, with
 * ShortName defaulting to an empty string and Nodays to zero.
 */
using System;
using System.Xml.Serialization;

namespace Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Models
{
    [Serializable]
    public class Tenors
    {
        string m_shortName = "";

        [XmlAttribute(AttributeName = "ShortName")]
        public string ShortName
        {
            get { return m_shortName; }
            set { m_shortName = value; }
        }

        private int m_nodays;

        [XmlAttribute(AttributeName = "Nodays")]
        public int Nodays
        {
            get { return m_nodays; }
            set { m_nodays = value; }
        }

    }
}
