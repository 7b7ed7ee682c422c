/*
 * Holds the pricing tool's shared, mutable styling in public static fields: colors, a bold 9-point
 * font and the font name, which any caller may read or overwrite. ChangedStyle switches ForeColor,
 * BackColor and EditColor between two presets, while FocusColor and the fonts stay fixed.
 */
namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    public class CStyle
    {
        public static System.Drawing.Color BackColor = System.Drawing.Color.FromArgb(193, 194, 192);
        /// <summary>类的前景色</summary>
        public static System.Drawing.Color ForeColor = System.Drawing.Color.FromArgb(74, 255, 255);
        /// <summary>字体样式</summary>
        public static System.Drawing.Font ForFont = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Bold);

        public const string FontName = "微软雅黑";

        public static System.Drawing.Color EditColor = System.Drawing.Color.FromArgb(179, 251, 253);

        /// <summary>获焦点控件颜色</summary>
        public static System.Drawing.Color FocusColor = System.Drawing.Color.Yellow;

        /// <summary>切换颜色风格</summary>
        /// <param name="color1">风格名称</param>
        public static void ChangedStyle(string color1)
        {
            // Matching ignores case through ToLower, so any other name leaves every color
            // unchanged, and a null name throws NullReferenceException.
            switch (color1.ToLower())
            {
                case "black":
                    ForeColor = System.Drawing.Color.FromArgb(121, 255, 255);           //币种字体颜色
                    BackColor = System.Drawing.Color.FromArgb(158, 159, 156);           //未选中的背景颜色
                    EditColor = System.Drawing.Color.FromArgb(179, 251, 253);
                    break;

                // This preset restores the initial BackColor but sets a ForeColor that differs
                // from the field's initializer.
                case "white":
                    ForeColor = System.Drawing.Color.FromArgb(153, 255, 255);
                    BackColor = System.Drawing.Color.FromArgb(193, 194, 192);
                    EditColor = System.Drawing.Color.FromArgb(179, 251, 253);
                    break;
            }
        }
    }
}
