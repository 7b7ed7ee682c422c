/*
 * Plain holder for a message key and three free-form info strings, all defaulting to an empty
 * string. The setters store values as given, with no parsing or change tracking, unlike the key
 * handling in BFSMsg.
 */
using Brivalin.Quariro.Plugin.Blender.Utils;

namespace Brivalin.Quariro.Plugin.Blender.Utils
{
    public class BMsgKey
    {
        private string key = "";
        public string Key
        {
            get
            { return key; }
            set
            {
                key = value;
            }
        }

        private string info1 = "";

        public string Info1
        {
            get { return info1; }
            set { info1 = value; }
        }

        private string info2 = "";

        public string Info2
        {
            get { return info2; }
            set { info2 = value; }
        }

        private string info3 = "";

        public string Info3
        {
            get { return info3; }
            set { info3 = value; }
        }
    }
}
