/*
 * Splits and rebuilds "A/B" pair strings around the first slash, and combines one part with a
 * limit currency; a null argument throws.
 */
using System;

namespace Brivalin.DalreTor.Plugin.Trading.StoplossLimit.Utils
{
    public class FormatHelper
    {
        public static string parseCurrency(string currency)
        {
            // With no slash, IndexOf gives -1, so Substring(0) returns the whole string;
            // "BTC/USDT" gives "USDT".
            return currency.Substring(currency.IndexOf('/') + 1);
        }

        public static string parsePair(string currency)
        {
            if (currency.IndexOf('/') < 0) { return currency; }
            return currency.Substring(0, currency.IndexOf('/'));
        }

        public static string setPair(string limitCurrency,string currency)
        {
            // setPair("CNY", "BTC/USDT") gives "USDT/CNY", while setOtherPair with the same
            // arguments gives "CNY/BTC".
            return string.Format("{0}/{1}",parseCurrency(currency),limitCurrency);
        }

        public static string setOtherPair(string limitCurrency, string currency)
        {
            return string.Format("{0}/{1}", limitCurrency, parsePair(currency));

        }
    }
}
