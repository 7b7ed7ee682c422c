/*
 * Orders summary rows by MaturityDate in ascending order using the culture-sensitive string
 * comparison, and a pair that contains a null row counts as equal.
 */
using System;
using System.Collections.Generic;

namespace Brivalin.YG.Plugin.Trading.Crossing.Position.Model
{
    public class SumMaturitySort : IComparer<YgSum>
    {
        #region IComparer<YgSum> 成员

        int IComparer<YgSum>.Compare(YgSum x, YgSum y)
        {
            int result = 0;
            if (x != null && y != null)
            {
                result = x.MaturityDate.CompareTo(y.MaturityDate);
            }
            return result;
        }

        #endregion
    }
}
