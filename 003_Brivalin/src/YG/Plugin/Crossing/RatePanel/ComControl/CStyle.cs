/*
 * Holds the fonts and colours of the crossing rate tiles as public static fields, so every tile
 * shares one set and changing a field affects whatever is painted afterwards. They are created
 * once, when the type is first used, and the colours are parsed from HTML hex strings.
 */
using System.Drawing;

namespace Brivalin.YG.Plugin.Crossing.RatePanel.ComControl
{
    /// <summary>
    /// 汇率面板(CRate)的颜色与字体，静态共享；初始为深色主题
    /// </summary>
    public class CStyle
    {
        /// <summary>
        /// A const is compiled into its callers, and every font below is built from it when the
        /// type is initialised.
        /// </summary>
        public const string FontName = "Arial";

        /// <summary>价格大字</summary>
        public static Font bFont = new Font(FontName, 20, FontStyle.Bold);
        /// <summary>
        /// Each price size has an italic twin with the same size and weight.
        /// </summary>
        public static Font bFontItalic = new Font(FontName, 20, FontStyle.Bold | FontStyle.Italic);
        /// <summary>价格中字</summary>
        public static Font bFont1 = new Font(FontName, 13, FontStyle.Bold);
        public static Font bFont1Italic = new Font(FontName, 13, FontStyle.Bold | FontStyle.Italic);
        /// <summary>价格小字</summary>
        public static Font bFont2 = new Font(FontName, 10, FontStyle.Bold);
        public static Font bFont2Italic = new Font(FontName, 10, FontStyle.Bold | FontStyle.Italic);
        /// <summary>说明文字</summary>
        public static Font iFont = new Font(FontName, 8, FontStyle.Regular);
        /// <summary>标签文字</summary>
        public static Font LFont = new Font(FontName, 9, FontStyle.Regular);
        /// <summary>货币对名称</summary>
        public static Font symbolFont = new Font(FontName, 11, FontStyle.Bold);

        /// <summary>背景渐变起止色</summary>
        public static Color FColor = ColorTranslator.FromHtml("#1f1f1f");
        public static Color TColor = ColorTranslator.FromHtml("#141414");
        /// <summary>标题栏</summary>
        public static Color HColor = ColorTranslator.FromHtml("#333333");
        /// <summary>
        /// BackColor starts equal to FColor, and newbackColor and cbeBackColor equal HColor; they
        /// are separate fields, so each can be changed on its own.
        /// </summary>
        public static Color BackColor = ColorTranslator.FromHtml("#1f1f1f");
        public static Color newbackColor = ColorTranslator.FromHtml("#333333");
        public static Color cbeBackColor = ColorTranslator.FromHtml("#333333");
        public static Color FontColor = Color.White;
        public static Color LForeColor = ColorTranslator.FromHtml("#999999");
        /// <summary>卖价(Ask)/买价(Bid)文字</summary>
        public static Color aForeColor = ColorTranslator.FromHtml("#d64f4b");
        public static Color bForeColor = ColorTranslator.FromHtml("#4bd665");
        public static Color btForeColor = Color.White;
        public static Color symbolForeColor1 = ColorTranslator.FromHtml("#f0b913");
        /// <summary>无报价</summary>
        public static Color NA_Color = ColorTranslator.FromHtml("#666666");
    }
}
