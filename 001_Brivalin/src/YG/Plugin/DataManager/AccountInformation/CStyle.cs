/*
 * Holds shared, public static appearance settings for borders, background, text colour and fonts,
 * which any code can read. ChangedStyle switches these values between a dark theme and a light
 * theme in place, so the change reaches every reader that looks at them afterwards.
 */
using System.Drawing;

namespace Brivalin.YG.Plugin.DataManager.AccountInformation
{
    /// <summary>
    /// 公共样式基类
    /// 2019年10月22日20:55:08
    /// </summary>
    public class CStyle
    {
        public static Color BorderColor = Color.Silver;
        public static float BorderSize = 1f;

        public static Color BackColor = Color.Transparent;

        public const string FontName = "微软雅黑";
        public static Font LFont = new Font(FontName, 9f);
        public static Color LForeColor = Color.Black;             /// 颜色
        public static Font MFont = new Font(FontName, 10f, FontStyle.Bold);

        /// <summary>
        /// The name is lower-cased, so "Black" and "BLACK" also match. "black" gives a dark grey
        /// background with white text, and "white" restores a transparent background with black
        /// text. Any other value leaves all settings unchanged, and null throws from ToLower.
        /// </summary>
        public static void ChangedStyle(string color1)
        {
            switch (color1.ToLower())
            {
                case "black":
                    BackColor = ColorTranslator.FromHtml("#333333");
                    LForeColor = Color.White;
                    break;
                case "white":
                    BackColor = Color.Transparent;
                    LForeColor = Color.Black;
                    break;
            }
        }
    }
}
