/*
 * Draws a button face with two formatted text lines in place of the normal caption. The two set
 * methods fill the lines and clear Text. OnPaint clears Text again, fills a background rectangle
 * inset from the edges, and draws one line just above and one just below the vertical centre. Each
 * line is centred using a width summed per character.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.ControlParts
{
    public class MTextButton : Button
    {
        #region fields

        /// <summary>
        /// Pixel inset on every side of the background fill; a 100x40 button gets a 90x30 rectangle
        /// at (5,5).
        /// </summary>
        private short margin = 5;
        private string Format1 = "I {0} {1}@{2}";
        private string Format2 = "[{0}]";

        private string text1 = "";
        private string text2 = "";

        #endregion

        #region properties

        /// <summary>
        /// Setting Text1 directly skips Format1, so the string is drawn exactly as given.
        /// </summary>
        public string Text1 { get => text1; set => text1 = value; }
        public string Text2 { get => text2; set => text2 = value; }
        #endregion

        #region  methods

        public void SetText1(string buyOrSell, string ccy, string rate)
        {
            text1 = string.Format(Format1, buyOrSell, ccy, rate);
            this.Text = "";
        }

        public void SetText2(string value)
        {
            text2 = string.Format(Format2, value);
            this.Text = "";
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            // base.OnPaint draws the Text caption, so it is cleared first to leave only the two
            // custom lines visible.
            this.Text = "";
            base.OnPaint(pevent);
            System.Drawing.Size sz = new System.Drawing.Size(this.ClientRectangle.Size.Width, this.ClientRectangle.Size.Height);
            Graphics g = pevent.Graphics;

            g.FillRectangle(
                new SolidBrush(this.BackColor), //屏幕是GDI+设备
                new Rectangle(this.ClientRectangle.X + margin, this.ClientRectangle.Y + margin,
                              this.ClientRectangle.Width - 2 * margin, this.ClientRectangle.Height - 2 * margin));

            g.DrawString(text1, this.Font, new SolidBrush(this.ForeColor), DrawnTextPoint(this.Font, sz, text1, true));
            g.DrawString(text2, this.Font, new SolidBrush(this.ForeColor), DrawnTextPoint(this.Font, sz, text2, false));
        }

        private PointF DrawnTextPoint(Font f, Size maxSize, string text, bool isTopText)
        {
            PointF point = new PointF(maxSize.Width / 2, maxSize.Height / 2);

            float charWidth = GetCharWidth(f, text);

            point.X = point.X - charWidth / 2;
            // With height 40 and font height 15, the centre is 20: the top line starts at Y=3 and
            // the bottom line at Y=22.
            point.Y = isTopText ? point.Y - f.Height - 2 : point.Y + 2;

            return point;
        }

        private float GetCharWidth(Font f, string str)
        {
            float width = 0;

            // An empty string gives width 0, so the line starts at the horizontal centre.
            char[] chars = str.ToCharArray();
            using (Graphics g = this.CreateGraphics())
            {
                foreach (var charNum in chars)
                {
                    width += g.MeasureString(charNum.ToString(), f).Width;
                }
            }

            // Four pixels per character are removed from the sum, since each separate
            // MeasureString call adds its own padding; three 10-pixel characters give 30-12=18.
            return width - str.Length * 4;
        }

        #endregion
    }
}
