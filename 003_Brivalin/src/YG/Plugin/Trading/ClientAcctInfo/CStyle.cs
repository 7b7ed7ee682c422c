/*
 * Holds shared style values (border, background, fonts, text color) in static fields. ChangedStyle
 * rewrites the background and text colors for a dark or light theme, so only controls that read
 * these fields after the switch show the new theme.
 */
using System;
using System.Drawing;

namespace Brivalin.YG.Plugin.Trading.ClientAcctInfo
{
    public class CStyle
    {


        public static Color BorderColor = System.Drawing.Color.Silver;
        public static Single BorderSize = 1f;

        public static Color BackColor = System.Drawing.Color.Transparent;

        public const string FontName = "微软雅黑";
        /// <summary>
        /// The fonts are created once and shared by every reader.
        /// </summary>
        public static Font LFont = new Font(FontName, 9);
        public static Color LForeColor = System.Drawing.Color.Black;
        public static Font MFont = new Font(FontName, 10, FontStyle.Bold);


        /// <summary>
        /// 切换主题
        /// </summary>
        /// <param name="color1"></param>
        public static void ChangedStyle(string color1)
        {
            // The name is lowercased, so "Black" and "BLACK" both match. Any other name leaves the
            // colors as they were, and a null name throws NullReferenceException.
            switch (color1.ToLower())
            {
                case "black":
                    BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                    LForeColor = System.Drawing.Color.White;
                    break;
                case "white":
                    BackColor = System.Drawing.Color.Transparent;
                    LForeColor = System.Drawing.Color.Black;
                    break;
                default:
                    break;
            }
        }
    }
}
