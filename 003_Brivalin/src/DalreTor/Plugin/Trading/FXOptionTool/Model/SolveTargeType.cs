/*
 * Names the quantities a solve can target; DeltaAmount's text is "Delta Amount", with a space. The
 * fields are static but writable, so a reassignment changes the value every caller sees.
 */
namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model
{
    public class SolveTargeType
    {
        public SolveTargeType() { }

        public static string Strike = "Strike";

        public static string Notional = "Notional";

        public static string DeltaAmount = "Delta Amount";

        public static string Volatility = "Volatility";

        public static string Advance = "Advance";

        public static string Price = "Price";
    }
}
