/*
 * Holds the string codes IRS, CIRS and NDIRS as static fields for naming swap types.
 */
using Brivalin.Quariro.Utils.Managers;

namespace Brivalin.Plugin.Quariro.Utilities.DataInterface
{
    public static class SwapType
    {
        public static string IRS = "IRS";

        public static string CIRS = "CIRS";

        public static string NDIRS = "NDIRS";
    }
}
