/*
 * Shared string labels for a leg's rate kind, fixed or floating.
 */
namespace Brivalin.DalreTor.Plugin.Trading.FX.IrsCrs.Model
{
    public class FixedFloating
    {
        public static string Fixed = "Fixed";
        public static string Floating = "Floating";
    }
}
