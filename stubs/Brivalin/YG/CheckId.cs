// Stand-in for the platform's check of a resident ID number
namespace Brivalin.YG.Common.Helper
{
    /// <summary>Checks a mainland resident ID number: 18 characters whose last is the ISO 7064 MOD 11-2 check character, or an older 15-digit one (no check character).</summary>
    public static partial class CheckId
    {
        static readonly int[] weights = { 7, 9, 10, 5, 8, 4, 2, 1, 6, 3, 7, 9, 10, 5, 8, 4, 2 };
        const string checkChars = "10X98765432";

        /// <summary>True for a well-formed number with a valid birth date (and, for 18 characters, check character); otherwise false and msg says why.</summary>
        public static bool CheckCard(string id, out string msg)
        {
            msg = "";
            id = (id ?? "").Trim().ToUpperInvariant();
            if (id.Length == 15)
            {
                System.DateTime born;
                if (System.Linq.Enumerable.All(id, char.IsDigit) && System.DateTime.TryParseExact("19" + id.Substring(6, 6), "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out born))
                    return true;
                msg = "15位身份证号码应为数字且出生日期正确";
                return false;
            }
            if (id.Length != 18)
            {
                msg = "身份证号码应为15位或18位";
                return false;
            }
            int sum = 0;
            for (int i = 0; i < 17; i++)
            {
                if (!char.IsDigit(id[i]))
                {
                    msg = "身份证号码前17位应为数字";
                    return false;
                }
                sum += (id[i] - '0') * weights[i];
            }
            System.DateTime birth;
            if (!System.DateTime.TryParseExact(id.Substring(6, 8), "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out birth))
            {
                msg = "身份证号码中的出生日期不正确";
                return false;
            }
            if (checkChars[sum % 11] != id[17])
            {
                msg = "身份证号码校验位不正确";
                return false;
            }
            return true;
        }
    }
}
