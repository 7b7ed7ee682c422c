/*
 * Draws the header above one side of the option rate board. Each tenor gets a column the same
 * width as RateInfoControl's, split into four rows: tenor, value date, type with spot, and Bid/Ask
 * labels over the two halves.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Brivalin.DalreTor.Plugin.Trading.FXOptionRate.Model;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionRate.UI
{
    /// <summary>
    /// Header of one side of the option rate board: one column per tenor (tenor, value date, spot)
    /// over the Bid/Ask halves that RateInfoControl draws below it.
    /// </summary>
    public class RateInfoTopControl : UserControl
    {
        public Dictionary<string, OptionRate> dic = new Dictionary<string, OptionRate>();

        public RateInfoTopControl()
        {
            DoubleBuffered = true;
            // ResizeRedraw repaints the whole control on resize, since every column width and row
            // height depends on the size.
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.Clear(CStyle.topBackColor);
            if (dic == null || dic.Count == 0) return;
            // The same integer division as RateInfoControl, so the columns line up when both
            // controls have the same width.
            int colW = Width / dic.Count;
            int x = 0;
            StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            using (Brush fore = new SolidBrush(CStyle.atForeColor))
            {
                foreach (OptionRate or in dic.Values)
                {
                    // Each row is a quarter of the height, and the last row takes what is left; a
                    // height of 82 gives rows of 20 and a last row of 22.
                    int rowHeight = Height / 4;
                    g.DrawString(or.Tenor, CStyle.btFont, fore, new Rectangle(x, 0, colW, rowHeight), center);
                    g.DrawString(or.Date, CStyle.atFont, fore, new Rectangle(x, rowHeight, colW, rowHeight), center);
                    g.DrawString(or.Type + "  Spot " + or.Spot, CStyle.atFont, fore, new Rectangle(x, rowHeight * 2, colW, rowHeight), center);
                    g.DrawString("Bid", CStyle.atFont, fore, new Rectangle(x, rowHeight * 3, colW / 2, Height - rowHeight * 3), center);
                    g.DrawString("Ask", CStyle.atFont, fore, new Rectangle(x + colW / 2, rowHeight * 3, colW / 2, Height - rowHeight * 3), center);
                    g.DrawRectangle(CStyle.pen, x, 0, colW - 1, Height - 1);
                    x += colW;
                }
            }
        }
    }
}
