using System.Collections.Generic;
using System.Linq;

namespace Brivalin.DalreTor.Plugin.Trading.Utils
{
    /// <summary>
    /// 期限工具: the value date of each tenor ("Today", "SPOT", "1W" ...) of a pair, to find the quoted
    /// tenors either side of a broken date. Dates are compared as yyyyMMdd ("/" ignored).
    /// </summary>
    public class TenorUtil
    {
        private readonly Dictionary<string, string> tenorDates = new Dictionary<string, string>();

        private static string Key(string date)
        {
            return date == null ? "" : date.Replace("/", "").Replace("-", "");
        }

        public void AddDate(string date, string tenor)
        {
            if (tenor == null) return;
            tenorDates[tenor] = Key(date);
        }

        public void Clear()
        {
            tenorDates.Clear();
        }

        /// <summary>The tenor whose value date is the latest one strictly before the date; null if none.</summary>
        public string GetPreTenor(string date)
        {
            string d = Key(date);
            return tenorDates.Where(t => string.CompareOrdinal(t.Value, d) < 0)
                .OrderByDescending(t => t.Value, System.StringComparer.Ordinal)
                .Select(t => t.Key).FirstOrDefault();
        }

        /// <summary>The tenor whose value date is the earliest one strictly after the date; null if none.</summary>
        public string GetSufTenor(string date)
        {
            string d = Key(date);
            return tenorDates.Where(t => string.CompareOrdinal(t.Value, d) > 0)
                .OrderBy(t => t.Value, System.StringComparer.Ordinal)
                .Select(t => t.Key).FirstOrDefault();
        }
    }
}
