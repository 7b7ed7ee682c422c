// Stand-in additions for 003's YG FX deal panels: holiday check of the common server, the business reply of a quote
using System;
using System.Globalization;
using System.Linq;
using Ats.Model.DataManager.StaticData;
using Ats.Server;

namespace Ats.Pingo.Common
{
    public static partial class CommonServer
    {
        /// <summary>
        /// True when the date (yyyyMMdd) falls on a Saturday or Sunday or is an enabled YmCalender holiday
        /// whose Symbol is the pair, blank or "All" (Holiday yyyyMMdd, or MMdd with IsEveryyear "Y").
        /// </summary>
        public static bool IsHoliday(string pair, int date)
        {
            DateTime d = DateTime.ParseExact(date.ToString(CultureInfo.InvariantCulture), "yyyyMMdd", CultureInfo.InvariantCulture);
            if (d.DayOfWeek == DayOfWeek.Saturday || d.DayOfWeek == DayOfWeek.Sunday) return true;
            string p = (pair ?? "").Replace(".", "/");
            string ymd = d.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            return Store.Instance.Select<YmCalender>("YmCalender", null).Any(h =>
                h.Enable != "N" && !string.IsNullOrEmpty(h.Holiday)
                && (string.IsNullOrEmpty(h.Symbol) || string.Equals(h.Symbol, "All", StringComparison.OrdinalIgnoreCase) || string.Equals(h.Symbol, p, StringComparison.OrdinalIgnoreCase))
                && (h.Holiday == ymd || (h.IsEveryyear == "Y" && h.Holiday.Length == 4 && h.Holiday == ymd.Substring(4))));
        }

        /// <summary>The same check for a date given as text (yyyyMMdd, yyyy/MM/dd or a DateTime's text).</summary>
        public static bool IsHoliday(string pair, string date)
        {
            DateTime d;
            string s = (date ?? "").Trim();
            if (!DateTime.TryParseExact(s.Replace("/", "").Replace("-", ""), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                d = DateTime.Parse(s, CultureInfo.CurrentCulture);
            return IsHoliday(pair, int.Parse(d.ToString("yyyyMMdd", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture));
        }
    }
}

namespace Ats.Model.MO.Message
{
    /// <summary>A business reply of the order server carrying a quote's status.</summary>
    public partial class BaseBusiness
    {
        public string QuoteReqID { get; set; }
        public string QuoteStatus { get; set; }
    }
}
