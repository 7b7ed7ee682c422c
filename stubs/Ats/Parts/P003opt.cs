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

namespace Ats.Pingo.Utilites.UserManagement
{
    public static partial class RoleServer
    {
        /// <summary>Role shortName of location (the two-argument form of SelectByShortName(string[])).</summary>
        public static Ats.Message.ATSFeedMessage SelectByShortName(string shortName, string location) { return SelectByShortName(new[] { shortName, location }); }
    }
}
