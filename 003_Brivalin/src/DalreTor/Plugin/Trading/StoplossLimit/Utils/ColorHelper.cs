/*
 * Shares named System.Drawing colors as static fields. MaxColor and Red are both red and WarnColor
 * is yellow; the fields are not readonly, so assigning one changes it for every caller.
 */
using System.Drawing;

namespace Brivalin.DalreTor.Plugin.Trading.StoplossLimit.Utils
{
    public class ColorHelper
    {
        public static Color Red = Color.Red;
        public static Color Black = Color.Black;
        public static Color While = Color.White;
        public static Color Blue = Color.Blue;
        public static Color WarnColor = Color.Yellow;
        public static Color MaxColor = Color.Red;
    }
}
