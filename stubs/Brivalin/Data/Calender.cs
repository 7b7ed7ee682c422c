// Stand-in for the platform's value-date calendar (Brivalin.Common.Calender.ICalender): QLNet business-day arithmetic on weekends and the YmCalender holidays
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Ats.DAL.Interface.DataManager.StaticData;
using Brivalin.Common.Data;
using QLNet;

namespace Brivalin.Common.Calender
{
    public partial interface ICalender
    {
        /// <summary>The value date of a tenor (TOD, TOM, SPOT, ON, TN, SN, SW, nD, nW, nM, nY) for a pair from a start date (yyyyMMdd), with spotDays business days to spot.</summary>
        DateTime AdvanceDateSimple(string pair, int startDate, string period, int spotDays);
        /// <summary>AdvanceDateSimple with spot at two business days.</summary>
        DateTime AdvanceDate(string pair, int startDate, string period);
        /// <summary>The near-leg date of a swap tenor: TOD for ON, TOM for TN, spot otherwise.</summary>
        DateTime AdvanceDateNear(string pair, int startDate, string period);
    }

    /// <summary>
    /// Business days skip Saturdays, Sundays and the enabled YmCalender holidays whose Symbol is the pair, blank or "All"
    /// (Holiday yyyyMMdd, or MMdd with IsEveryyear "Y"). Days after spot: nD (or a bare n, also negative) counts business days from the start date;
    /// weeks, months and years are added to spot, months and years modified-following (end of month kept).
    /// </summary>
    public partial class QuantLibCalendar : ICalender
    {
        public IYmCalenderDALServer IYmCalenderDALServer { get; set; }

        QLNet.Calendar For(string pair, int year)
        {
            var cal = new BespokeCalendar(pair ?? "");
            cal.addWeekend(DayOfWeek.Saturday);
            cal.addWeekend(DayOfWeek.Sunday);
            foreach (var h in StoreRows.Select(IYmCalenderDALServer, "YmCalender"))
            {
                if (h.Enable == "N" || string.IsNullOrEmpty(h.Holiday)) continue;
                if (!(string.IsNullOrEmpty(h.Symbol) || StoreRows.Same(h.Symbol, "All") || StoreRows.Same(h.Symbol, (pair ?? "").Replace(".", "/")))) continue;
                if (h.IsEveryyear == "Y" && h.Holiday.Length == 4)
                    for (int y = year - 1; y <= year + 31; y++) { DateTime d; if (DateTime.TryParseExact(y + h.Holiday, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) cal.addHoliday(new Date(d)); }
                else cal.addHoliday(new Date(StoreRows.Date(h.Holiday)));
            }
            return cal;
        }

        static DateTime ToDateTime(Date d) { return new DateTime(d.Year, d.Month, d.Day); }

        static Date Start(int startDate) { return new Date(DateTime.ParseExact(startDate.ToString(CultureInfo.InvariantCulture), "yyyyMMdd", CultureInfo.InvariantCulture)); }

        public DateTime AdvanceDateSimple(string pair, int startDate, string period, int spotDays)
        {
            Date start = Start(startDate);
            var cal = For(pair, start.Year);
            Date spot = cal.advance(start, spotDays, TimeUnit.Days, BusinessDayConvention.Following, false);
            string p = (period ?? "").Trim().ToUpperInvariant();
            switch (p)
            {
                case "TOD": case "TODAY": return ToDateTime(cal.adjust(start, BusinessDayConvention.Following));
                case "TOM": case "ON": return ToDateTime(cal.advance(start, 1, TimeUnit.Days, BusinessDayConvention.Following, false));
                case "SPOT": case "SP": case "TN": case "": return ToDateTime(spot);
                case "SN": return ToDateTime(cal.advance(spot, 1, TimeUnit.Days, BusinessDayConvention.Following, false));
                case "SW": p = "1W"; break;
            }
            var m = Regex.Match(p, @"^(-?\d+)\s*([DWMY]?)$");
            if (!m.Success) throw new ArgumentException("unknown tenor " + period);
            int n = int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
            switch (m.Groups[2].Value)
            {
                case "D": case "": return ToDateTime(cal.advance(start, n, TimeUnit.Days, BusinessDayConvention.Following, false));
                case "W": return ToDateTime(cal.advance(spot, n, TimeUnit.Weeks, BusinessDayConvention.Following, false));
                case "M": return ToDateTime(cal.advance(spot, n, TimeUnit.Months, BusinessDayConvention.ModifiedFollowing, cal.isEndOfMonth(spot)));
                default: return ToDateTime(cal.advance(spot, n, TimeUnit.Years, BusinessDayConvention.ModifiedFollowing, cal.isEndOfMonth(spot)));
            }
        }

        public DateTime AdvanceDate(string pair, int startDate, string period) { return AdvanceDateSimple(pair, startDate, period, 2); }

        public DateTime AdvanceDateNear(string pair, int startDate, string period)
        {
            switch ((period ?? "").Trim().ToUpperInvariant())
            {
                case "ON": return AdvanceDate(pair, startDate, "TOD");
                case "TN": return AdvanceDate(pair, startDate, "TOM");
                default: return AdvanceDate(pair, startDate, "SPOT");
            }
        }
    }
}
