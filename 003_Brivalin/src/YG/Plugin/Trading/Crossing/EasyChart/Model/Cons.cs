/*
 * Holds string codes for chart periods in three parallel spellings: short codes such as M5,
 * spelled-out names such as MINUTE5, and the compact forms in PricingSvrTimeType such as 5m.
 * Nothing here converts between them, so any mapping must pair fields by period.
 */
namespace Brivalin.YG.Plugin.Trading.Crossing.EasyChart.Model
{
    /// <summary>
    /// 周期
    /// </summary>
    public class Cons
    {       
        public static readonly string TICK = "TICK";
        /// <summary>
        /// These short codes are const, so they can be switch case labels and are copied into
        /// callers at compile time; TICK above is static readonly and cannot be a case label.
        /// </summary>
        public const string M1 = "M1";
        public const string M5 = "M5";
        public const string M15 = "M15";
        public const string M30 = "M30";
        public const string H1 = "H1";
        public const string D1 = "D1";
        public const string W1 = "W1";
        public const string MO1 = "MO1";
        public const string Y1 = "Y1";
     
        public static readonly string MINUTE1 = "MINUTE1";
        public static readonly string MINUTE5 = "MINUTE5";
        public static readonly string MINUTE15 = "MINUTE15";
        public static readonly string MINUTE30 = "MINUTE30";
        public static readonly string HOUR1 = "HOUR1";
        public static readonly string DAY1 = "DAY1";
        public static readonly string WEEK1 = "WEEK1";
        public static readonly string MONTH1 = "MONTH1";
        public static readonly string YEAR1 = "YEAR1";
        public static class PricingSvrTimeType
        {
            public static readonly string Y1 = "1Y";
            /// <summary>
            /// Case matters in this set: 1M is one month while 1m below is one minute.
            /// </summary>
            public static readonly string MO = "1M";
            public static readonly string W1 = "1W";
            public static readonly string H1 = "1H";
            public static readonly string M30 = "30m";
            public static readonly string M15 = "15m";
            public static readonly string M5 = "5m";
            public static readonly string M1 = "1m";
            public static readonly string D1 = "1D";
            public static readonly string TICK = "T";
        }
    }

}
