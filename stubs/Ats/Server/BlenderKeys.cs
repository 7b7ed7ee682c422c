// Stand-in for the Ats server's key sequences of the blender tables (the next number of a key column)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Ats.Server
{
    /// <summary>Fills an empty key property (null, "", 0) with one more than the largest number in that column of the table.</summary>
    public static partial class BlenderKeys
    {
        public static void Fill<T>(string table, T po, string field) where T : class, new()
        {
            FillAll(table, new List<T> { po }, field);
        }

        /// <summary>Fills the empty keys of several new rows with consecutive numbers.</summary>
        public static void FillAll<T>(string table, IList<T> list, string field) where T : class, new()
        {
            PropertyInfo p = Store.Prop(typeof(T), field);
            if (list == null || p == null) return;
            lock (Store.Instance.SyncRoot)
            {
                decimal max = Store.Instance.Select<T>(table, null).Concat(list.Where(x => x != null)).Select(r => p.GetValue(r, null))
                    .Select(x => { decimal d; return x != null && decimal.TryParse(x.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? d : 0m; })
                    .DefaultIfEmpty(0m).Max();
                foreach (T po in list.Where(x => x != null))
                {
                    object v = p.GetValue(po, null);
                    if (v != null && v.ToString() != "" && v.ToString() != "0") continue;
                    max++;
                    p.SetValue(po, Store.ConvertTo(max.ToString(CultureInfo.InvariantCulture), p.PropertyType), null);
                }
            }
        }
    }
}
