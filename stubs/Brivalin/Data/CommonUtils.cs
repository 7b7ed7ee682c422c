// Stand-in for the platform's value conversions (Brivalin.Common.Utils.CommonUtils)
using System;
using System.Globalization;

namespace Brivalin.Common.Utils
{
    public static partial class CommonUtils
    {
        /// <summary>The number a value or its text stands for ("1,000.5" included); null or blank gives 0.</summary>
        public static decimal ConvertToDecimal(object value)
        {
            if (value == null || value is DBNull) return 0m;
            string s = Convert.ToString(value, CultureInfo.InvariantCulture).Trim();
            return s.Length == 0 ? 0m : decimal.Parse(s, NumberStyles.Any, CultureInfo.InvariantCulture);
        }

        /// <summary>The whole number a value stands for (rounded); null or blank gives 0.</summary>
        public static int ConvertToInt(object value)
        {
            return (int)Math.Round(ConvertToDecimal(value), MidpointRounding.AwayFromZero);
        }
    }
}
