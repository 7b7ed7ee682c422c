/*
 * Draws the strike column beside the option rate board. It walks the first tenor's strikes and
 * stacks one block per strike, each as tall as its quote block in RateInfoControl. The
 * at-the-money strike is filled with a highlight.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brivalin.DalreTor.Plugin.Trading.FXOptionRate.Model;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionRate.UI
{
    /// <summary>
    /// Strike column beside one side of the rate board: one block of baH + infoH per info line for
    /// each strike, in the same rows as RateInfoControl; the at-the-money strike is highlighted.
    /// </summary>
    public class MidSpotControl : UserControl
    {
        /// <summary>
        /// Only the first value is used, since every tenor column shares the same strike list.
        /// </summary>
        public Dictionary<string, OptionRate> dic = new Dictionary<string, OptionRate>();
        /// <summary>
        /// baH and infoH must match RateInfoControl's values, or the blocks drift out of line with
        /// the quote rows.
        /// </summary>
        public int baH = 35;
        public int infoH = 26;

        public MidSpotControl()
        {
            DoubleBuffered = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.Clear(CStyle.MidBackColor);
            // An empty or null dictionary, or one with no strike list, leaves just the cleared
            // background.
            OptionRate or = dic == null ? null : dic.Values.FirstOrDefault();
            if (or == null || or.OptionInfo == null) return;
            StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            int y = 0;
            using (Brush fore = new SolidBrush(CStyle.bForeColor))
            using (Brush atm = new SolidBrush(CStyle.mouseBackColor))
            {
                foreach (OptionInfo info in or.OptionInfo)
                {
                    // The block height is baH plus one infoH per info line; for example, 35 + 2 ×
                    // 26 = 87 pixels.
                    int h = baH + (info.RateInfo == null ? 0 : info.RateInfo.Count) * infoH;
                    Rectangle r = new Rectangle(0, y, Width - 1, h - 1);
                    if (info.MidSpotBool) g.FillRectangle(atm, r);
                    // Dps sets the decimals; Dps 4 gives format "F4", so a strike of 7.1 draws as
                    // 7.1000.
                    g.DrawString(info.Strike.ToString("F" + or.Dps), CStyle.rtFont, fore, r, center);
                    g.DrawRectangle(CStyle.pen, r);
                    y += h;
                }
            }
        }
    }
}
