/*
 * Holds one group record as a mutable set of strings: a short name, a display name, a one-letter
 * group type, an active flag, a filters flag, a parent short name, five tag slots and a location.
 * Each property only reads or writes its backing field, so no value is checked, trimmed or
 * converted, and null is accepted everywhere. The GROUPTYPE_ fields list letters a caller can
 * store in GROUPTYPE, but the property never compares against them.
 */
namespace Brivalin.Plugin.Quariro.Utilities.Organization
{
    public class ATSGroup
    {
        /// <summary>
        /// These are static fields, not const or readonly, so any code can reassign one and every
        /// later reader in the process sees the new letter.
        /// </summary>
        public  static string GROUPTYPE_L = "L";
        public static string GROUPTYPE_D = "D";
        public static string GROUPTYPE_B = "B";
        public static string GROUPTYPE_P = "P";
        public static string GROUPTYPE_CLIENT = "C";

        private string m_SHORTNAME;
        private string m_NAME;
        private string m_GROUPTYPE;
        /// <summary>
        /// A new group starts with ACTIVE set to "1" and FILTERSACTIVE set to "0"; every other
        /// field stays null until its setter runs.
        /// </summary>
        private string m_ACTIVE = "1";
        private string m_FILTERSACTIVE = "0";
        private string m_PARENTSHORTNAME;
        private string m_TAG0;
        private string m_TAG1;
        private string m_TAG2;
        private string m_TAG3;
        private string m_TAG4;
        private string m_LOCATION;
        /// <summary>
        /// Leaves every field at its initializer, so a caller builds a group by setting properties
        /// one at a time, in any order.
        /// </summary>
        public ATSGroup()
        {
        }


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
        /// Takes any string; storing one of the GROUPTYPE_ letters, such as "C" from
        /// GROUPTYPE_CLIENT, is left to the caller.
        /// </summary>
        public string GROUPTYPE
        {
            get
            {
                return m_GROUPTYPE;
            }
            set
            {
                m_GROUPTYPE = value;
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
        /// Stored as given; nothing here checks that it names an existing group or that it differs
        /// from SHORTNAME.
        /// </summary>
        public string PARENTSHORTNAME
        {
            get
            {
                return m_PARENTSHORTNAME;
            }
            set
            {
                m_PARENTSHORTNAME = value;
            }
        }
        public string TAG0
        {
            get
            {
                return m_TAG0;
            }
            set
            {
                m_TAG0 = value;
            }
        }
        public string TAG1
        {
            get
            {
                return m_TAG1;
            }
            set
            {
                m_TAG1 = value;
            }
        }
        public string TAG2
        {
            get
            {
                return m_TAG2;
            }
            set
            {
                m_TAG2 = value;
            }
        }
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
