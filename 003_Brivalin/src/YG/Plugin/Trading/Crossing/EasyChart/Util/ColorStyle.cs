/*
 * Offers chart drawing resources, created once as static fields and shared by every caller, and a
 * helper that keeps only the part of a timestamp before the first space.
 */
using System;
using System.Drawing;
using System.Linq;

namespace Brivalin.YG.Plugin.Trading.Crossing.EasyChart.Util
{
    public class ColorStyle
    {
        public static Font BigFont = new Font("微软雅黑", 28.0F, FontStyle.Regular);
        public static Font Font = new Font("微软雅黑", 8.5F, FontStyle.Regular);

        public static Brush BrushRed = new SolidBrush(Color.Red);
        /// <summary>
        /// Despite its name this brush paints Color.Green.
        /// </summary>
        public static Brush BrushGreenYellow = new SolidBrush(Color.Green);
        public static Brush BrushBlack = new SolidBrush(Color.Black);
        public static Brush BrushWhite = new SolidBrush(Color.White);
        public static Brush BrushOrange = new SolidBrush(Color.Orange);
    }


   public class FormatHelper
    {

        public static string formatTime(string time)
        {
            string str = "";
            if (!string.IsNullOrEmpty(time))
            {
                if (time.Contains("/"))
                    time = time.Replace("/", "");
                // With no space the result stays empty, as for null or empty input; otherwise
                // 12/34 56 becomes 1234 56 and the first token, 1234, is kept.
                if (time.Contains(" "))
                {
                    string[] strs = time.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                    // An input of only spaces splits into zero entries, so the result stays empty.
                    if (strs.Length > 0)
                        str = strs[0];
                }
            }
            return str;
        }
    }
}
