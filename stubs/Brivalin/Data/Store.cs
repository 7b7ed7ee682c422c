// Stand-in for the platform's reference-data access: reading the server stand-in's rows through a data server
using System;
using System.Collections.Generic;
using System.Globalization;
using Ats.DAL.Interface;
using Ats.Foundation.Condition;

namespace Brivalin.Common.Data
{
    /// <summary>Reads rows of one table through its data server; a failed reply yields no rows.</summary>
    public static partial class StoreRows
    {
        /// <summary>Rows of the table matching every (field, value) pair given.</summary>
        public static List<T> Select<T>(IDALServer<T> dal, string table, params object[] fieldValues)
        {
            var c = new Condition { TableName = table };
            for (int i = 0; i + 1 < fieldValues.Length; i += 2) c.AndCondition((string)fieldValues[i], fieldValues[i + 1], ConditionOperator.Equal);
            var msg = dal.Select(c);
            return msg != null && msg.Header != null && msg.Header.Code == "0000" && msg.Body != null ? msg.Body : new List<T>();
        }

        internal static bool Same(string a, string b) { return string.Equals((a ?? "").Trim(), (b ?? "").Trim(), StringComparison.OrdinalIgnoreCase); }

        /// <summary>A date written yyyyMMdd, yyyy/MM/dd or yyyy-MM-dd.</summary>
        internal static DateTime Date(string s)
        {
            return DateTime.ParseExact((s ?? "").Replace("/", "").Replace("-", "").Trim(), "yyyyMMdd", CultureInfo.InvariantCulture);
        }
    }
}
