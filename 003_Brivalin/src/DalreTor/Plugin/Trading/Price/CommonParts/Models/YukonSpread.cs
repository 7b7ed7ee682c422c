/*
 * Plain record for XmlSerializer in which every property maps to an XML attribute with an
 * upper-case name, such as IntrumentShortName to INSTRUMENT_SHORTNAME and Hsspread to HSPREAD.
 * Strings start empty, decimals zero and AuditDate at the creation time, so attributes missing
 * from the XML keep those values after deserialization, because XmlSerializer builds the object
 * with its parameterless constructor and sets only the attributes it finds.
 */
using System;
using System.Xml.Serialization;

namespace Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Models
{
    public class DalretorSpread
    {
        /// <summary>
        /// Property and attribute names are kept exactly as spelled; changing an attribute string
        /// would stop existing XML from binding to that property.
        /// </summary>
        string m_intrumentShortName = "";
        [XmlAttribute(AttributeName = "INSTRUMENT_SHORTNAME")]
        public string IntrumentShortName
        {
            get { return m_intrumentShortName; }
            set { m_intrumentShortName = value; }
        }

        string m_arithmeticShortName = "";
        [XmlAttribute(AttributeName = "ARITHMETIC_SHORTNAME")]
        public string ArithmeticShortName
        {
            get { return m_arithmeticShortName; }
            set { m_arithmeticShortName = value; }
        }

        string m_pairShortName = "";
        [XmlAttribute(AttributeName = "PAIR_SHORTNAME")]
        public string PairShortName
        {
            get { return m_pairShortName; }
            set { m_pairShortName = value; }
        }

        string m_fid = "";
        [XmlAttribute(AttributeName = "FID")]
        public string Fid
        {
            get { return m_fid; }
            set { m_fid = value; }
        }

        /// <summary>
        /// Written as a decimal attribute, so the text must be a number in invariant format when
        /// read back, or deserialization fails.
        /// </summary>
        decimal m_value = 0;
        [XmlAttribute(AttributeName = "VALUE")]
        public decimal Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        decimal m_hsspread = 0;
        [XmlAttribute(AttributeName = "HSPREAD")]
        public decimal Hsspread
        {
            get { return m_hsspread; }
            set { m_hsspread = value; }
        }

        decimal m_vspread = 0;
        [XmlAttribute(AttributeName = "VSPREAD")]
        public decimal Vspread
        {
            get { return m_vspread; }
            set { m_vspread = value; }
        }

        string m_spreadTenor = "";
        [XmlAttribute(AttributeName = "SPREADTENOR")]
        public string SpreadTenor
        {
            get { return m_spreadTenor; }
            set { m_spreadTenor = value; }
        }

        string m_auditUser = "";
        [XmlAttribute(AttributeName = "AUDIT_USER")]
        public string AuditUser
        {
            get { return m_auditUser; }
            set { m_auditUser = value; }
        }

        string m_location = "";
        [XmlAttribute(AttributeName = "LOCATION")]
        public string Location
        {
            get { return m_location; }
            set { m_location = value; }
        }

        /// <summary>
        /// Taken from the clock when the object is constructed, so a new instance carries its
        /// creation time until a caller or the AUDIT_DATE attribute overwrites it.
        /// </summary>
        DateTime m_auditDate = DateTime.Now;
        [XmlAttribute(AttributeName = "AUDIT_DATE")]
        public DateTime AuditDate
        {
            get { return m_auditDate; }
            set { m_auditDate = value; }
        }

        string m_spreadType = "";
        [XmlAttribute(AttributeName = "SPREAD_TYPE")]
        public string SpreadType
        {
            get { return m_spreadType; }
            set { m_spreadType = value; }
        }
    }
}
