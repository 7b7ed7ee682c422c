/*
 * Holds one location record as seven strings, two of them marked for XmlSerializer.
 * PRODUCT_SHORTNAME and ATSGROUP_SHORTNAME become attributes named PRODUCTSHORTNAME and
 * ATSGROUPSHORTNAME; the other five are written as child elements named after their properties.
 */
namespace Brivalin.Plugin.Quariro.Utilities.Organization
{
   public class Location
    {
        private string m_SHORTNAME;

        private string m_NAME;

        /// <summary>
        /// Unlike ATSGroup and ATSUser, ACTIVE has no default here, so a new Location has a null
        /// ACTIVE and XmlSerializer omits that element until a value is set.
        /// </summary>
        private string m_ACTIVE;

        private string m_LOCALCURRENCY;

        private string m_LOCALCURRENCYNAME;

        private string m_PRODUCT_SHORTNAME;
        
        private string m_ATSGROUP_SHORTNAME;

        public string SHORTNAME
        {
            get
            {
                return m_SHORTNAME;
            }
            set
            {
                m_SHORTNAME = value;
            }
        }
        public string NAME
        {
            get
            {
                return m_NAME;
            }
            set
            {
                m_NAME = value;
            }
        }

        public string ACTIVE
        {
            get
            {
                return m_ACTIVE;
            }
            set
            {
                m_ACTIVE = value;
            }
        }

        /// <summary>
        /// Independent of LOCALCURRENCYNAME; nothing keeps the two strings in step.
        /// </summary>
        public string LOCALCURRENCY
        {
            get
            {
                return m_LOCALCURRENCY;
            }
            set
            {
                m_LOCALCURRENCY = value;
            }
        }

        public string LOCALCURRENCYNAME
        {
            get
            {
                return m_LOCALCURRENCYNAME;
            }
            set
            {
                m_LOCALCURRENCYNAME = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("PRODUCTSHORTNAME")]
        public string PRODUCT_SHORTNAME
        {
            get
            {
                return m_PRODUCT_SHORTNAME;
            }
            set
            {
                m_PRODUCT_SHORTNAME = value;
            }
        }

        /// <summary>
        /// Same attribute name ATSUser uses, so both types write the group short name under
        /// ATSGROUPSHORTNAME.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("ATSGROUPSHORTNAME")]
        public string ATSGROUP_SHORTNAME
        {
            get
            {
                return m_ATSGROUP_SHORTNAME;
            }
            set
            {
                m_ATSGROUP_SHORTNAME = value;
            }
        }


    }
}
