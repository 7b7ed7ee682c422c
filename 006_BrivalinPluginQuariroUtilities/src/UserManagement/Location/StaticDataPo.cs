/*
 * Holds a short name, a name and two flags, Update and Replace, each stored in a private field;
 * Clear resets the flags to false, as on a new instance.
 */
namespace Brivalin.Plugin.Quariro.Utilities.UserManagement.Location
{
    public class StaticDataPo
    {
        string _ShortName;
        string _Name;
        bool _Update = false;
        bool _Replace = false;

        public string ShortName
        {
            get { return _ShortName; }
            set { _ShortName = value; }
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public bool Update
        {
            get { return _Update; }
            set { _Update = value; }
        }

        public bool Replace
        {
            get { return _Replace; }
            set { _Replace = value; }
        }

        public StaticDataPo()
        {

        }

        /// <summary>
        /// Clear sets both names to empty strings, while a new instance starts with both names null
        /// until they are set.
        /// </summary>
        public void Clear()
        {
            ShortName = "";
            Name = "";
            Update = false;
            Replace = false;

        }

    }
}
