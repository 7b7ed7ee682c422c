using System;
using System.Collections.Generic;

namespace Brivalin.YG.Plugin.DataManager.LoginControl.OnlineMonitor
{
    public class SortPo : IComparer<DisplayPo>
    {
        /// <summary>
        /// Orders newest login first by comparing y against x. A missing login time on y puts x
        /// first, but x's own login time is never checked for null.
        /// </summary>
        public int Compare(DisplayPo x, DisplayPo y)
        {
            if (string.IsNullOrEmpty(y.LoginTime))
            {
                return -1;
            }
            return y.LoginTime.CompareTo(x.LoginTime);
        }
    }
}
