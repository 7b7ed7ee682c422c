/*
 * Holds shared Arial fonts and a mutable color palette for the rate panel's controls, all as
 * static fields. ChangedStyle switches the palette between a dark and a light set by overwriting
 * the static color fields in place. Controls therefore see new colors only when they read the
 * fields again after the call. The fonts, FontColor2, FontColor3, Green and Red are left alone by
 * both themes.
 */
using System;
using System.Drawing;

namespace Brivalin.YG.Plugin.Trading.Crossing.RatePanel.ComControl
{
    public class ZStyle
    {
        /// <summary>
        /// Every font below is built from this family name once, when the type is first used, and
        /// the same instances are shared by all readers.
        /// </summary>
        public const string FontName2 = "Arial";
        public static Font Font10 = new Font(FontName2, 10, FontStyle.Bold);
        public static Font Font11 = new Font(FontName2, 11, FontStyle.Bold);
        public static Font Font13 = new Font(FontName2, 13, FontStyle.Bold);
        public static Font Font45 = new Font(FontName2, 45, FontStyle.Bold);
        public static Font Font43 = new Font(FontName2, 43, FontStyle.Bold);

        public static Font Font11I = new Font(FontName2, 11, FontStyle.Italic);
        public static Font Font13I = new Font(FontName2, 13, FontStyle.Italic);
        public static Font Font45I = new Font(FontName2, 45, FontStyle.Italic);

        public static Color FColor = ColorTranslator.FromHtml("#1f1f1f");
        public static Color TColor = ColorTranslator.FromHtml("#141414");
        public static Color FontColor1 = Color.White;
        public static Color FontColor2 = ColorTranslator.FromHtml("#f0b913");
        public static Color FontColor3 = ColorTranslator.FromHtml("#999999");
        public static Color BackColor1 = ColorTranslator.FromHtml("#333333");
        public static Color BackColor2 = ColorTranslator.FromHtml("#666666");
        public static Color Green = ColorTranslator.FromHtml("#4bd665");
        public static Color Red = ColorTranslator.FromHtml("#d64f4b");
        public static Color White = ColorTranslator.FromHtml("#f0f0f0");
        public static Color symbol1 = ColorTranslator.FromHtml("#f0b913");
        public static Color symbol2 = Color.White;
        public static Color symbol3 = ColorTranslator.FromHtml("#313131");
        /// <summary>
        /// color1 is matched case-insensitively against "black" and "white"; any other name leaves
        /// every field unchanged, and a null name throws NullReferenceException from ToLower.
        /// </summary>
        public static void ChangedStyle(string color1)
        {
            switch (color1.ToLower())
            {
                // Writes back the same values the fields start with, so "black" undoes an earlier
                // "white".
                case "black":

                    FColor = ColorTranslator.FromHtml("#1f1f1f");
                    TColor = ColorTranslator.FromHtml("#141414");
                    BackColor1 = ColorTranslator.FromHtml("#333333");
                    BackColor2 = ColorTranslator.FromHtml("#666666");
                    White = ColorTranslator.FromHtml("#f0f0f0");

                    FontColor1 = Color.White;
                    symbol1 = ColorTranslator.FromHtml("#f0b913");
                    symbol2 = Color.White;
                    symbol3 = ColorTranslator.FromHtml("#313131");

                    break;
                // In the light set the field named White becomes a dark gray and FontColor1 and
                // symbol2 become black, while symbol1 keeps its value.
                case "white":

                    FColor = ColorTranslator.FromHtml("#fcfcfc");
                    TColor = ColorTranslator.FromHtml("#f4f4f4");
                    BackColor1 = ColorTranslator.FromHtml("#e5e5e5");
                    BackColor2 = ColorTranslator.FromHtml("#e3e3e3");

                    White = ColorTranslator.FromHtml("#666666");
                    FontColor1 = Color.Black;
                    symbol1 = ColorTranslator.FromHtml("#f0b913");
                    symbol2 = Color.Black;
                    symbol3 = ColorTranslator.FromHtml("#e4e4e4");

                    break;
            }
        }
    }
}
