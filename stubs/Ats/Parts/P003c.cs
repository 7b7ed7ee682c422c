// Stand-in for Ats pricing types and server calls the price screens of 003 use
namespace Ats.Foundation.Common.FxOptionPricing.Model
{
    /// <summary>Call or put side of an option.</summary>
    public enum CallPut { Call, Put }
}

namespace Ats.Pingo.Common
{
    using System;
    using System.Globalization;
    using System.Linq;

    public static partial class CommonServer
    {
        /// <summary>The server's trade date (YmSystemStatus.TradeDate) as yyyy-MM-dd; today while no status row is stored.</summary>
        public static string GetTradeDate()
        {
            var row = PingoFeed.Store.RowsOf("YmSystemStatus", null).FirstOrDefault();
            DateTime d;
            if (row == null || !DateTime.TryParseExact(PingoFeed.Text(row, "TradeDate"), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                d = DateTime.Today;
            return d.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Value date of a tenor of the pair from a yyyyMMdd date: TOD, ON/TOM, SPOT (two business days), nD business days,
        /// nW/nM/nY added to spot and rolled to the next business day. Business days skip weekends and the enabled
        /// YmCalender holidays of the pair (blank or "All" symbol; MMdd holidays when IsEveryyear is "Y").
        /// </summary>
        public static DateTime AdvanceDate(string pair, int date, string tenor)
        {
            var holidays = PingoFeed.Store.RowsOf("YmCalender", null)
                .Where(h => PingoFeed.Text(h, "Enable") != "N")
                .Where(h => { var s = PingoFeed.Text(h, "Symbol"); return string.IsNullOrEmpty(s) || s == "All" || s == pair; })
                .Select(h => PingoFeed.Text(h, "IsEveryyear") == "Y" ? "*" + PingoFeed.Text(h, "Holiday") : PingoFeed.Text(h, "Holiday")).ToList();
            Func<DateTime, bool> business = d => d.DayOfWeek != DayOfWeek.Saturday && d.DayOfWeek != DayOfWeek.Sunday
                && !holidays.Contains(d.ToString("yyyyMMdd")) && !holidays.Contains("*" + d.ToString("MMdd"));
            Func<DateTime, DateTime> roll = d => { while (!business(d)) d = d.AddDays(1); return d; };
            Func<DateTime, int, DateTime> add = (d, n) => { for (int i = 0; i < n; i++) { d = d.AddDays(1); d = roll(d); } return d; };
            DateTime start = DateTime.ParseExact(date.ToString(CultureInfo.InvariantCulture), "yyyyMMdd", CultureInfo.InvariantCulture);
            DateTime spot = add(start, 2);
            string t = (tenor ?? "").Trim().ToUpperInvariant();
            switch (t)
            {
                case "TOD": case "TODAY": return roll(start);
                case "ON": case "TOM": return add(start, 1);
                case "": case "SP": case "SPOT": case "TN": return spot;
                case "SN": return add(spot, 1);
                case "SW": t = "1W"; break;
            }
            int n;
            if (t.Length < 2 || !int.TryParse(t.Substring(0, t.Length - 1), out n)) return spot;
            switch (t[t.Length - 1])
            {
                case 'D': return add(start, n);
                case 'W': return roll(spot.AddDays(7 * n));
                case 'M': return roll(spot.AddMonths(n));
                case 'Y': return roll(spot.AddYears(n));
            }
            return spot;
        }
    }
}

namespace Ats.Model
{
    /// <summary>A trading account belongs to a user group at a location.</summary>
    public partial class DalreTorAccount
    {
        public string AtsGroupShortname { get; set; }
        public string Location { get; set; }
    }
}
