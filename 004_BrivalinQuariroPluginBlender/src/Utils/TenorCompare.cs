using Ats.Model.DataManager.StaticData;
using System.Collections.Generic;

namespace Brivalin.Quariro.Plugin.Blender.Utils
{
    public class TenorCompare : IComparer<DdlnDefTbl>
    {
        /// <summary>
        /// Orders by SeqNo ascending. Rows without a SeqNo sort after all others and compare equal
        /// to each other.
        /// </summary>
        public int Compare(DdlnDefTbl x, DdlnDefTbl y)
        {
            var re = 0;
            var xEmpty = x == null || string.IsNullOrEmpty(x.SeqNo.ToString());
            if (y == null || string.IsNullOrEmpty(y.SeqNo.ToString()))
            {
                return xEmpty ? re : -1;
            }
            if (!xEmpty)
            {
                // Goes through ToString and decimal.Parse, so a SeqNo whose text is not numeric
                // throws.
                var a = decimal.Parse(x.SeqNo.ToString());
                var b = decimal.Parse(y.SeqNo.ToString());
                return decimal.Compare(a, b);
            }

            return 1;
        }
    }
}
