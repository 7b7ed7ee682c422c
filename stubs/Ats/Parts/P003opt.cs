// Stand-in additions for 003's option trading (FXOption, FXOptionRate): date parsing helper
using System;

namespace Ats.Foundation.Utils
{
    public static partial class DateTimeParseHelper
    {
        /// <summary>Parses the usual date texts (yyyyMMdd, yyyy-MM-dd, yyyy/MM/dd, with or without time).</summary>
        public static bool TryParseExact(string s, out DateTime date) { return DateExHelper.TryParseExact(s, out date); }
    }
}
