/*
 * Holds the plugin's shared UI styling as mutable static colours, fonts and one pen, which drawing
 * code elsewhere reads. ChangedStyle switches some of the colours between a dark theme and a light
 * theme. Every other member keeps its initial value whichever theme is chosen.
 */
using System.Drawing;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionRate.UI
{
    public class CStyle
    {
        public static Color BorderColor = Color.Silver;//借贷框的颜色（价格、会计、数量）
        public static float BorderSize = (float)1;

        public static Color BackColor = Color.Transparent;
        public static Color BackColor2 = Color.Transparent;
        public static Color atForeColor = Color.Black;

        public const string FontName = "微软雅黑";
        public static Font atFont = new Font(FontName, 9);
        public static Color btForeColor = Color.Black;
        public static Color aForeColor = Color.Black;
        //点差的字体
        public static Font bFont = new Font(FontName, 14, FontStyle.Regular);
        //差额的字的值的字体
        public static Font rtFont = new Font(FontName, 10, FontStyle.Regular);
        //差额下面的按钮中的字体
        public static Font btFont = new Font(FontName, 12, FontStyle.Regular);
        //差额“当前持仓”4个字体
        public static Font rtDFont = new Font(FontName, 9);

        public static Color bForeColor = Color.Black;

        public static Font cFont = new Font(FontName, 7);
        public static Color cForeColor = Color.Black;

        //委托价格列的背景颜色
        public static Color baBackColor = Color.FromArgb(255, 128, 64);

        //鼠标选中单个产品所在行的颜色
        public static Color mouseBackColor =Color.FromArgb(141,241,149);

        //Highest  Lowest 行的数值的背景颜色
        public static Color topBackColor = Color.FromArgb(241, 241, 241);

        //浅色小黑框颜色
        public static Color BarBlackColor = Color.FromArgb(102, 102, 102);

        public static Color BarWhiteColor= Color.Transparent;

        //spot字体颜色
        public static Font spotFont = new Font("Tahoma", 14);
        public static Color spotColor = Color.White;
        /// <summary>
        /// Only "black" and "white", in any letter case, change anything; any other name leaves all
        /// fields as they are, and a null name throws at ToLower. Fonts, BorderColor and the other
        /// members not assigned below stay the same in both themes.
        /// </summary>
        public static void ChangedStyle(string color1)
        {
            switch (color1.ToLower())
            {
                case "black":
                    BackColor2 = Color.Black;
                    BackColor = Color.FromArgb(51, 51, 51);
                    atForeColor = Color.White;
                    bForeColor = Color.White;
                    topBackColor = Color.FromArgb(76, 76, 76);
                    btForeColor = Color.FromArgb(255, 255, 255);
                    LColor = Color.FromArgb(81, 81, 81);
                    MidBackColor = Color.FromArgb(76, 76, 76);
                    startColor = Color.FromArgb(123, 123, 123);
                    endColor = Color.FromArgb(51, 51, 51);
                    break;
                // This is not a full reset to the initial values. topBackColor, startColor and
                // endColor go back to their initial values, but BackColor becomes
                // SystemColors.Control instead of Transparent and MidBackColor becomes White
                // instead of Wheat.
                case "white":
                    BackColor2 = Color.White;
                    BackColor = SystemColors.Control;
                    atForeColor = Color.Black;
                    bForeColor = Color.Black;
                    btForeColor = Color.Black;
                    topBackColor = Color.FromArgb(241, 241, 241);
                    LColor = Color.FromArgb(176, 176, 176);
                    MidBackColor = Color.White;
                    startColor = Color.White;
                    endColor = SystemColors.Control;
                    break;
            }
        }

        public static Color LColor = Color.FromArgb(185, 185, 185);
        /// <summary>
        /// Static initialisers run in textual order, so LColor above is already (185,185,185) when
        /// this pen is built. The pen keeps that colour, and later changes to LColor made by
        /// ChangedStyle don't reach it.
        /// </summary>
        public static Pen pen = new Pen(LColor, 2);

        //Send 按钮颜色
        public static Color BttonColor = Color.FromArgb(64, 215, 64);

        public static Color MidBackColor = Color.Wheat;
        public static Color startColor = Color.White;
        public static Color endColor = SystemColors.Control;
    }
}
