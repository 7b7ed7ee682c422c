/*
 * Holds one user record as strings plus one int and shapes how System.Xml.Serialization's
 * XmlSerializer writes and reads it. Three properties carry XmlAttribute and are written as
 * attributes named FILTERSACTIVE, PASSWORDRESET and ATSGROUPSHORTNAME. Properties marked XmlIgnore
 * are skipped in both directions, so after reading they hold only their field defaults. Properties
 * with neither attribute become child elements named after the property. Every accessor only reads
 * or writes its backing field, with no checks.
 */
using System.Xml.Serialization;
namespace Brivalin.Plugin.Quariro.Utilities.Organization
{
   /// <summary>
   /// With no constructor declared, the class gets the implicit public parameterless one
   /// XmlSerializer needs; when reading, the serializer calls it first, so any member missing from
   /// the XML keeps its field initializer. With no XmlRoot attribute, a user serialized on its own
   /// becomes an element named ATSUser.
   /// </summary>
   public class ATSUser
    {
        /// <summary>
        /// Backing fields start as null except for the three with initializers; XmlSerializer
        /// leaves a null string property out of the XML rather than writing it empty.
        /// </summary>
        private string m_ROLE_SHORTNAME;

        private string m_STANDBY_ATSUSER_SHORTNAME;

        private string m_PASSWORD_RESET;

        /// <summary>
        /// "0" is what a fresh user writes for the FILTERSACTIVE attribute, and what a read user
        /// keeps when that attribute is absent.
        /// </summary>
        private string m_FILTERSACTIVE = "0";

        private string m_OUTOF_OFFICE;

        private string m_LASTPASSWORDDATE;

        private string m_SHORTNAME;

        private string m_NAME;

        private string m_ISENTITY;

        private string m_OFFICE_SHORTNAME;

        private string m_PROFILE_SHORTNAME;

        private string m_LOGINNAME;

        private string m_PASSWORD;

        private string m_LOCKLIMITS;

        private string m_ANNOUNCEMENT;

        /// <summary>
        /// The only non-string field; as an int it starts at 0 and is never null, so XmlSerializer
        /// always writes an ISNEWMSG element, and reading fails if that element's text is not a
        /// whole number in int range.
        /// </summary>
        private int m_ISNEWMSG;

        private string m_FOLDER_SHORTNAME;

        private string m_RECEIVINGMODE;

        private string m_PASSWORDEXPIRYDATE;

        private string m_PASSWORDEXPIRYFREQUENCY;

        private string m_ENDWORKINGDATE;

        private string m_LOGINTRYWRONGNUMBER;

        private string m_PURPOSE;

        private string m_MAXCONCURRENTCNX;

        private string m_OCA;

        /// <summary>
        /// Same "1" default as ATSGroup; being a string, "1" and "true" count as different values
        /// here.
        /// </summary>
        private string m_ACTIVE = "1";

        private string m_LOCATION;

        private string m_AUDIT_ID;

        private string m_AUDIT_TABLE;

        private string m_AUDIT_VERSION;

        private string m_AUDIT_CURRENT;

        private string m_AUDIT_ENTITYSTATE;

        private string m_AUDIT_AUTHORIZED;

        private string m_AUDIT_PENDINGACTION;

        private string m_AUDIT_PENDINGSTATE;

        private string m_AUDIT_ISHISTORY;

        private string m_AUDIT_USER;

        private string m_AUDIT_ACTION;

        private string m_AUDIT_DATETIME;

        private string m_ATSGROUP_SHORTNAME;

        private string m_TAG3;

        private string m_TAG4;


        /// <summary>
        /// Written as an attribute on the user element instead of a child element; the attribute
        /// name equals the property name.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("FILTERSACTIVE")]
        public string FILTERSACTIVE
        {
            get
            {
                return m_FILTERSACTIVE;
            }
            set
            {
                m_FILTERSACTIVE = value;
            }
        }

        /// <summary>
        /// XmlIgnore drops ROLE_SHORTNAME in both directions, so a value set in code comes back
        /// null after a round trip through XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ROLE_SHORTNAME
        {
            get
            {
                return m_ROLE_SHORTNAME;
            }
            set
            {
                m_ROLE_SHORTNAME = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string STANDBY_ATSUSER_SHORTNAME
        {
            get
            {
                return m_STANDBY_ATSUSER_SHORTNAME;
            }
            set
            {
                m_STANDBY_ATSUSER_SHORTNAME = value;
            }
        }

        /// <summary>
        /// The XML attribute name drops the underscore, so the document carries PASSWORDRESET while
        /// code uses PASSWORD_RESET; renaming either side alone breaks the match on reading.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("PASSWORDRESET")]
        public string PASSWORD_RESET
        {
            get
            {
                return m_PASSWORD_RESET;
            }
            set
            {
                m_PASSWORD_RESET = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string OUTOF_OFFICE
        {
            get
            {
                return m_OUTOF_OFFICE;
            }
            set
            {
                m_OUTOF_OFFICE = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string LASTPASSWORDDATE
        {
            get
            {
                return m_LASTPASSWORDDATE;
            }
            set
            {
                m_LASTPASSWORDDATE = value;
            }
        }

        /// <summary>
        /// No attribute here, so SHORTNAME is written as a child element named SHORTNAME; the same
        /// holds for NAME, LOGINNAME and the other unmarked properties below.
        /// </summary>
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

        /// <summary>
        /// Text, not a bool, and ignored by XmlSerializer like the office, profile and lock fields
        /// that follow.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ISENTITY
        {
            get
            {
                return m_ISENTITY;
            }
            set
            {
                m_ISENTITY = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string OFFICE_SHORTNAME
        {
            get
            {
                return m_OFFICE_SHORTNAME;
            }
            set
            {
                m_OFFICE_SHORTNAME = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string PROFILE_SHORTNAME
        {
            get
            {
                return m_PROFILE_SHORTNAME;
            }
            set
            {
                m_PROFILE_SHORTNAME = value;
            }
        }

        public string LOGINNAME
        {
            get
            {
                return m_LOGINNAME;
            }
            set
            {
                m_LOGINNAME = value;
            }
        }

        public string PASSWORD
        {
            get
            {
                return m_PASSWORD;
            }
            set
            {
                m_PASSWORD = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string LOCKLIMITS
        {
            get
            {
                return m_LOCKLIMITS;
            }
            set
            {
                m_LOCKLIMITS = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ANNOUNCEMENT
        {
            get
            {
                return m_ANNOUNCEMENT;
            }
            set
            {
                m_ANNOUNCEMENT = value;
            }
        }

        public int ISNEWMSG
        {
            get
            {
                return m_ISNEWMSG;
            }
            set
            {
                m_ISNEWMSG = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string FOLDER_SHORTNAME
        {
            get
            {
                return m_FOLDER_SHORTNAME;
            }
            set
            {
                m_FOLDER_SHORTNAME = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string RECEIVINGMODE
        {
            get
            {
                return m_RECEIVINGMODE;
            }
            set
            {
                m_RECEIVINGMODE = value;
            }
        }

        /// <summary>
        /// Serialized as an element even though the nearby LASTPASSWORDDATE and
        /// PASSWORDEXPIRYFREQUENCY are ignored; as a string, its date format is whatever text the
        /// caller stores.
        /// </summary>
        public string PASSWORDEXPIRYDATE
        {
            get
            {
                return m_PASSWORDEXPIRYDATE;
            }
            set
            {
                m_PASSWORDEXPIRYDATE = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string PASSWORDEXPIRYFREQUENCY
        {
            get
            {
                return m_PASSWORDEXPIRYFREQUENCY;
            }
            set
            {
                m_PASSWORDEXPIRYFREQUENCY = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ENDWORKINGDATE
        {
            get
            {
                return m_ENDWORKINGDATE;
            }
            set
            {
                m_ENDWORKINGDATE = value;
            }
        }

        /// <summary>
        /// Kept as a string and serialized as an element, so a count here is never parsed or
        /// incremented by this class.
        /// </summary>
        public string LOGINTRYWRONGNUMBER
        {
            get
            {
                return m_LOGINTRYWRONGNUMBER;
            }
            set
            {
                m_LOGINTRYWRONGNUMBER = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string PURPOSE
        {
            get
            {
                return m_PURPOSE;
            }
            set
            {
                m_PURPOSE = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string MAXCONCURRENTCNX
        {
            get
            {
                return m_MAXCONCURRENTCNX;
            }
            set
            {
                m_MAXCONCURRENTCNX = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string OCA
        {
            get
            {
                return m_OCA;
            }
            set
            {
                m_OCA = value;
            }
        }

        /// <summary>
        /// All twelve AUDIT_ properties, from AUDIT_ID through AUDIT_DATETIME, are marked
        /// XmlIgnore, so none of them appear in the XML or survive a round trip.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string AUDIT_ID
        {
            get
            {
                return m_AUDIT_ID;
            }
            set
            {
                m_AUDIT_ID = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string AUDIT_TABLE
        {
            get
            {
                return m_AUDIT_TABLE;
            }
            set
            {
                m_AUDIT_TABLE = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string AUDIT_VERSION
        {
            get
            {
                return m_AUDIT_VERSION;
            }
            set
            {
                m_AUDIT_VERSION = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string AUDIT_CURRENT
        {
            get
            {
                return m_AUDIT_CURRENT;
            }
            set
            {
                m_AUDIT_CURRENT = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string AUDIT_ENTITYSTATE
        {
            get
            {
                return m_AUDIT_ENTITYSTATE;
            }
            set
            {
                m_AUDIT_ENTITYSTATE = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string AUDIT_AUTHORIZED
        {
            get
            {
                return m_AUDIT_AUTHORIZED;
            }
            set
            {
                m_AUDIT_AUTHORIZED = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string AUDIT_PENDINGACTION
        {
            get
            {
                return m_AUDIT_PENDINGACTION;
            }
            set
            {
                m_AUDIT_PENDINGACTION = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string AUDIT_PENDINGSTATE
        {
            get
            {
                return m_AUDIT_PENDINGSTATE;
            }
            set
            {
                m_AUDIT_PENDINGSTATE = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string AUDIT_ISHISTORY
        {
            get
            {
                return m_AUDIT_ISHISTORY;
            }
            set
            {
                m_AUDIT_ISHISTORY = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string AUDIT_USER
        {
            get
            {
                return m_AUDIT_USER;
            }
            set
            {
                m_AUDIT_USER = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string AUDIT_ACTION
        {
            get
            {
                return m_AUDIT_ACTION;
            }
            set
            {
                m_AUDIT_ACTION = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string AUDIT_DATETIME
        {
            get
            {
                return m_AUDIT_DATETIME;
            }
            set
            {
                m_AUDIT_DATETIME = value;
            }
        }

        /// <summary>
        /// Unmarked, so written as an ACTIVE element; a user built in code without setting it
        /// writes "1".
        /// </summary>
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
        /// Shares the attribute name ATSGROUPSHORTNAME with Location.ATSGROUP_SHORTNAME and, like
        /// PASSWORDRESET, drops the property's underscore.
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

        /// <summary>
        /// Users carry only TAG3 and TAG4, unlike the TAG0 to TAG4 set on ATSGroup, and both are
        /// ignored in XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string TAG3
        {
            get
            {
                return m_TAG3;
            }
            set
            {
                m_TAG3 = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string TAG4
        {
            get
            {
                return m_TAG4;
            }
            set
            {
                m_TAG4 = value;
            }
        }

        /// <summary>
        /// Unmarked, so LOCATION is written as an element; it is a plain string and is not checked
        /// against any Location object.
        /// </summary>
        public string LOCATION
        {
            get
            {
                return m_LOCATION;
            }
            set
            {
                m_LOCATION = value;
            }
        }



    }

}
