/*
 * Holds one feed-status message whose identity is a dotted key built from the BFS constant, a feed
 * group name and a feed name. Each settable property records in a shared flag array that it was
 * assigned, and the matching HasValue property reads that flag back, so a reader can tell an
 * assigned value from a default. The string properties only raise their flag for non-empty values,
 * while FeedStatus, the counts and the warn levels raise it on any assignment. No flag is ever
 * cleared.
 */
using System;

namespace Brivalin.Quariro.Plugin.Blender.Utils
{
    public class BFSMsg : IBMsg
    {
        private string feedStatus = "Working";

        public string Key
        {
            // The key is rebuilt from the current names on every read, e.g. group "G1" and feed
            // "F1" give "BFS.G1.F1".
            get
            { return string.Format("{0}.{1}.{2}", ServerHelper.BFS, FeedGroupShortName, FeedShortName); }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    // Only a value with exactly three dot-separated parts is taken, and the first
                    // part is not checked but dropped: "X.G1.F1" sets group "G1" and feed "F1",
                    // while "G1.F1" or "A.B.C.D" leaves both names and their flags unchanged.
                    var arr = value.Split(new char[] { '.' });
                    if (arr != null && arr.Length.Equals(3))
                    {
                        // Assigning through the properties rather than the fields raises flags 1
                        // and 2 when the parts are non-empty.
                        FeedGroupShortName = arr[1];
                        FeedShortName = arr[2];
                    }
                }
            }
        }

        public string FeedStatus
        {
            get
            {
                return feedStatus;
            }
            set
            {
                feedStatus = value;
                // Any assignment, including null or the same "Working" default, makes
                // FeedStatusHasValue true.
                flags[0] = true;
            }
        }

        /// <summary>
        /// Index map: 0 FeedStatus, 1 group, 2 feed, 3 Count1, 4 Count2, 5 Unit1, 6 Unit2, 7 Warn1,
        /// 8 Warn2. All field initializers run before any setter can execute, so declaring this
        /// after feedStatus is harmless.
        /// </summary>
        private bool[] flags = new bool[9];


        private string feedGroupShortName = "";
        public string FeedGroupShortName
        {
            get
            {
                return feedGroupShortName;
            }
            set
            {
                feedGroupShortName = value;
                // Setting an empty name stores it but leaves a flag raised earlier still true.
                if (!string.IsNullOrEmpty(value))
                    flags[1] = true;
            }
        }

        private string feedShortName = "";
        public string FeedShortName
        {
            get { return feedShortName; }
            set
            {
                feedShortName = value;
                if (!string.IsNullOrEmpty(value))
                    flags[2] = true;
            }
        }

        private int count1 = 0;
        public int Count1
        {
            get { return count1; }
            set
            {
                count1 = value;
                flags[3] = true;
            }
        }

        private int count2 = 0;
        public int Count2
        {
            get { return count2; }
            set
            {
                count2 = value;
                flags[4] = true;
            }
        }

        private string unit1 = "1小时";
        public string Unit1
        {
            get
            { return unit1; }
            set
            {
                unit1 = value;
                if (!string.IsNullOrEmpty(value))
                    flags[5] = true;
            }
        }

        private string unit2 = "10秒";
        public string Unit2
        {
            get
            { return unit2; }
            set
            {
                unit2 = value;
                if (!string.IsNullOrEmpty(value))
                    flags[6] = true;
            }
        }


        private float warn1 = 0.25f;
        public float Warn1
        {
            get
            { return warn1; }
            set
            {
                warn1 = value;
                flags[7] = true;
            }
        }

        private float warn2 = 0.75f;
        public float Warn2
        {
            get
            { return warn2; }
            set
            {
                warn2 = value;
                flags[8] = true;
            }
        }

        public bool FeedStatusHasValue
        {
            get
            { return flags[0]; }
        }

        public bool Count1HasValue
        {
            get
            { return flags[3]; }
        }

        public bool Count2HasValue
        {
            get
            { return flags[4]; }
        }

        public bool Unit1HasValue
        {
            get
            { return flags[5]; }
        }

        public bool Unit2HasValue
        {
            get
            { return flags[6]; }
        }

        public bool Warn1HasValue
        {
            get
            { return flags[7]; }
        }

        public bool Warn2HasValue
        {
            get
            { return flags[8]; }
        }

        public bool FeedShortNameHasValue
        {
            get
            { return flags[2]; }
        }
        public bool FeedGroupShortNameHasValue
        {
            get
            { return flags[1]; }
        }
    }
}
