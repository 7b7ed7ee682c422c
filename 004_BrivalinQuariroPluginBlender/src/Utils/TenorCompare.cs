using Ats.Model.DataManager.StaticData;
using System.Collections.Generic;

namespace Brivalin.Quariro.Plugin.Blender.Utils
{
    public class TenorCompare : IComparer<DdlnDefTbl>
    {
        /// <summary>
        /// Orders by SeqNo ascending. A null y sorts before everything, even a null x, so the order
        /// is not symmetric.
        /// </summary>
        public int Compare(DdlnDefTbl x, DdlnDefTbl y)
        {
            var re = 0;
            if (y == null || string.IsNullOrEmpty(y.SeqNo.ToString()))
            {
                return -1;
            }
            if (x != null && !string.IsNullOrEmpty(x.SeqNo.ToString()))
            {
                // Goes through ToString and decimal.Parse, so a SeqNo whose text is not numeric
                // throws.
                var a = decimal.Parse(x.SeqNo.ToString());
                var b = decimal.Parse(y.SeqNo.ToString());
                return decimal.Compare(a, b);
            }

            return re;
        }
    }
}
