// Stand-in for the platform's table cache: the rows of a server table (from the in-memory server's store) as a feed message
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Ats.Foundation.Condition;
using Ats.Message;
using Ats.Server;
using Brivalin.Common;

namespace Brivalin.Quariro.Utils.Managers
{
    /// <summary>Names of the cached tables (the store's table names).</summary>
    public enum CacheTables { Folder, DYAFFOLDER, PriceCategroy, PI_PAIR, PI_CURRENCY, PI_BRANCH, Customer, ARRANGEMENT_SPOT, TBL_SYS_PRTCONFIG }

    public partial class DBCacheManager
    {
        public static DBCacheManager Instance { get; } = new DBCacheManager();

        public object GetCacheDate(CacheTables table) { return GetCacheDate(table, null); }

        /// <summary>
        /// A success message with one component per row of the table (rows read as the Ats data class named like the table, ignoring case and
        /// underscores); where holds FIELD='value' terms joined by AND. A table without such a class gives code 4101 and no rows.
        /// </summary>
        public object GetCacheDate(CacheTables table, string where)
        {
            string key = Store.Key(table.ToString());
            var type = typeof(Store).Assembly.GetTypes().FirstOrDefault(t => t.IsClass && t.Namespace != null && t.Namespace.StartsWith("Ats.Model") && Store.Key(t.Name) == key);
            if (type == null)
            {
                LogHelper.Warn("DBCacheManager: no data class for table " + table);
                return new ATSFeedMessage("4101", "No rows");
            }
            var condition = new Condition { TableName = table.ToString() };
            foreach (Match m in Regex.Matches(where ?? "", @"(\w+)\s*=\s*'((?:[^']|'')*)'"))
                condition.AndCondition(m.Groups[1].Value, m.Groups[2].Value.Replace("''", "'"));
            var select = typeof(Store).GetMethod("Select", new[] { typeof(string), typeof(Condition) }).MakeGenericMethod(type);
            var rows = (IEnumerable)select.Invoke(Store.Instance, new object[] { table.ToString(), condition });
            return ATSFeedMessage.FromObjects(rows);
        }
    }
}
