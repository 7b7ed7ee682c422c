/*
 * Holds the string names used by the option rate panel as grid column field names;
 * FlashColorHelper2 compares cell field names with Strike. Each Col-prefixed field holds the same
 * text as its unprefixed twin.
 */
namespace Brivalin.DalreTor.Plugin.Trading.Price.OptRatePanel
{
    public class OptConst
    {
        public OptConst()
        {
        }
        public static string ColStrike = "Strike";
        public static string ColBuy = "Buy";
        public static string ColSell = "Sell";
        public static string ColCall = "Call";
        public static string ColPut = "Put";
        public static string Prefix = "bcol";
        public static string Strike = "Strike";
        public static string Buy = "Buy";
        public static string Sell = "Sell";
        public static string Call = "Call";
        public static string Put = "Put";
        public static string Tenor = "Tenor";
    }
}
