/*
 * Orders FX deals by Gid in descending order, and a pair that contains a null deal counts as
 * equal.
 */
using System;
using System.Collections.Generic;
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model;

namespace Brivalin.YG.Plugin.Trading.Crossing.Position.Model
{
    public class DetailSort : IComparer<DalreTorFXDeal>
    {
        #region IComparer<DalreTorFXDeal> Members

        int IComparer<DalreTorFXDeal>.Compare(DalreTorFXDeal x, DalreTorFXDeal y)
        {
            int result = 0;
            if (x != null && y != null)
            {
                // Negating the comparison reverses the natural Gid order, so larger Gids come
                // first.
                result = -1 * x.Gid.CompareTo(y.Gid);
            }
            return result; 
        }

        #endregion
    }
}
