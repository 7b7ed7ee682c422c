using System;
using System.Collections.Generic;

namespace Brivalin.YG.Plugin.DataManager.LoginControl.OnlineMonitor
{
    public class SortPo : IComparer<DisplayPo>
    {
        /// <summary>
        /// Orders newest login first by comparing y against x. A missing login time on y puts x
        /// first, and a missing login time on x puts y first; two missing login times are equal.
        /// </summary>
        public int Compare(DisplayPo x, DisplayPo y)
        {
            if (string.IsNullOrEmpty(y.LoginTime))
            {
                return string.IsNullOrEmpty(x.LoginTime) ? 0 : -1;
            }
            if (string.IsNullOrEmpty(x.LoginTime))
            {
                return 1;
            }
            return y.LoginTime.CompareTo(x.LoginTime);
        }
    }
}
