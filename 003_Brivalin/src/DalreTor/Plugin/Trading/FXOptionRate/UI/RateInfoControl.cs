/*
 * Draws the quote grid for one side of the FX option rate board and turns clicks into price
 * selections. The dictionary values become columns of equal width, in enumeration order. Each
 * column stacks one block per strike: bid and ask premiums in a top band of baH pixels, then one
 * line per RateInfo entry of infoH pixels. Painting and hit-testing share RowHeight and the same
 * column width, so a click falls on the block it drew. ClickPric receives an OptionPric built from
 * the tenor, the strike and the half that was clicked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brivalin.DalreTor.Plugin.Trading.FXOptionRate.Model;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionRate.UI
{
    /// <summary>
    /// Quote grid of one side of the option rate board: a column per tenor (dic, in its order), a
    /// block per strike with the bid and ask premium (pips, or premium x Amount) over one line per
    /// RateInfo entry (delta, volatility). Clicking a premium raises ClickPric with that quote:
    /// Direction "B" for the bid half, "S" for the ask half.
    /// </summary>
    public class RateInfoControl : UserControl
    {
        public Dictionary<string, OptionRate> dic = new Dictionary<string, OptionRate>();
        public int baH = 35;
        public int infoH = 26;
        /// <summary>
        /// Used only when Pips is false; it scales the premium into an amount and is copied into
        /// each click result.
        /// </summary>
        public double Amount = 1;
        public bool Pips = true;
        /// <summary>
        /// The fallback pair for a click when the clicked tenor's OptionRate has no pair of its
        /// own.
        /// </summary>
        public string CurrencyPair;

        public event Action<OptionPric> ClickPric;

        public RateInfoControl()
        {
            DoubleBuffered = true;
            MouseClick += RateInfoControl_MouseClick;
        }

        /// <summary>
        /// The same height MidSpotControl works out, so both controls keep their rows aligned.
        /// </summary>
        private int RowHeight(OptionInfo info)
        {
            return baH + (info.RateInfo == null ? 0 : info.RateInfo.Count) * infoH;
        }

        private string PremiumText(double p)
        {
            // Example: premium 0.0123 shows as "0.0123" in pips mode; with Amount 1,000,000 and
            // Pips off it shows "12,300.00".
            return Pips ? p.ToString("N4") : (p * Amount).ToString("N2");
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.Clear(CStyle.BackColor2 == Color.Transparent ? SystemColors.Window : CStyle.BackColor2);
            if (dic == null || dic.Count == 0) return;
            // Integer division: a width of 500 over 3 tenors gives 166-pixel columns, and 2 pixels
            // on the right stay empty.
            int colW = Width / dic.Count;
            StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            StringFormat left = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center };
            int x = 0;
            using (Brush fore = new SolidBrush(CStyle.bForeColor))
            using (Brush atm = new SolidBrush(CStyle.topBackColor))
            {
                foreach (OptionRate or in dic.Values)
                {
                    int y = 0;
                    foreach (OptionInfo info in or.OptionInfo ?? new List<OptionInfo>())
                    {
                        int h = RowHeight(info);
                        // The at-the-money block is filled before its text so the text is drawn on
                        // top.
                        if (info.MidSpotBool) g.FillRectangle(atm, x, y, colW, h);
                        g.DrawString(PremiumText(info.BP), CStyle.rtFont, fore, new Rectangle(x, y, colW / 2, baH), center);
                        g.DrawString(PremiumText(info.AP), CStyle.rtFont, fore, new Rectangle(x + colW / 2, y, colW / 2, baH), center);
                        // A short vertical rule divides the bid half from the ask half, inset 4
                        // pixels from the band's top and bottom.
                        g.DrawLine(Pens.Silver, x + colW / 2, y + 4, x + colW / 2, y + baH - 4);
                        int iy = y + baH;
                        if (info.RateInfo != null)
                        {
                            foreach (var kv in info.RateInfo)
                            {
                                // Each entry draws as its key followed by its value, left-aligned
                                // with a 6-pixel indent.
                                g.DrawString(kv.Key + " " + kv.Value, CStyle.atFont, fore, new Rectangle(x + 6, iy, colW - 6, infoH), left);
                                iy += infoH;
                            }
                        }
                        g.DrawRectangle(CStyle.pen, x, y, colW - 1, h - 1);
                        y += h;
                    }
                    x += colW;
                }
            }
        }

        private void RateInfoControl_MouseClick(object sender, MouseEventArgs e)
        {
            // With no subscriber or no columns there is nothing to report.
            if (ClickPric == null || dic == null || dic.Count == 0) return;
            int colW = Width / dic.Count;
            if (colW <= 0) return;
            // Clicks in the leftover pixels past the last full column give an index equal to the
            // count and are dropped, for example X 498 / 166 = 3 with three columns.
            int col = e.X / colW;
            if (col >= dic.Count) return;
            // ElementAt walks the same enumeration order as OnPaint, so the index picks the column
            // drawn at that position.
            OptionRate or = dic.Values.ElementAt(col);
            int y = 0;
            foreach (OptionInfo info in or.OptionInfo ?? new List<OptionInfo>())
            {
                int h = RowHeight(info);
                // Only the top premium band of a block reacts; a click on its info lines falls
                // through to the next block and ends with no event.
                if (e.Y >= y && e.Y < y + baH)
                {
                    // The click's offset inside the column decides the side: the left half is bid
                    // "B" with BP, and the right half is ask "S" with AP.
                    bool bid = e.X - col * colW < colW / 2;
                    OptionPric pric = new OptionPric();
                    pric.CurrencyPair = or.CurrencyPair ?? CurrencyPair;
                    pric.Tenor = or.Tenor;
                    pric.Date = or.Date;
                    pric.Direction = bid ? "B" : "S";
                    pric.Pips = Pips;
                    pric.P = bid ? info.BP : info.AP;
                    pric.Strike = info.Strike;
                    pric.Amount = Amount;
                    pric.Spot = or.Spot;
                    double v;
                    // The keys must match exactly, colon included; when one is missing, Delta or V
                    // keeps its default.
                    if (info.RateInfo != null && info.RateInfo.TryGetValue("Delta:", out v)) pric.Delta = v;
                    if (info.RateInfo != null && info.RateInfo.TryGetValue("Mid Volatility:", out v)) pric.V = v;
                    ClickPric(pric);
                    return;
                }
                y += h;
            }
        }
    }
}
