/*
 * Acts as a clickable label with an image and a rounded, theme-coloured background. Mouse movement
 * over the label changes the background shade for the next repaint, and leaving restores it. Each
 * click raises LableColik with the current flag and then inverts the flag, so handlers see the
 * values alternate.
 */
using Brivalin.Frame.Utils;
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brivalin.YG.Plugin.Trading.Crossing.Utils
{
    public partial class PictureBtn : DevExpress.XtraEditors.XtraUserControl
    {
        public PictureBtn()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Starts false and flips after each click that has a subscriber.
        /// </summary>
        public bool flag = false;
        public  event Action<bool> LableColik;

        /// <summary>
        /// Read-only view of the label's text; it can only be changed through setText.
        /// </summary>
        public string Text
        {
            get { return this.labelControl1.Text; }
         }

        public void setText(string text)
        {
            this.labelControl1.Text = text;
        }
         public void setPicture(Image image)
        {
            this.labelControl1.Appearance.Image = image;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Repaints after a resize so the rounded background matches the new size.
            Invalidate();
        }

        /// <summary>
        /// True while the mouse is not over the label, which selects the normal shade; false
        /// selects the hover shade.
        /// </summary>
        private bool isshow = true;
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Unknown theme names skip the background fill entirely.
            switch (ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    if (isshow)
                    {
                        DrawFilletUtil.Draw(e.ClipRectangle, e.Graphics, 8, false, ColorTranslator.FromHtml("#1F1F1F"), Color.FromArgb(8, 39, 57));
                    }
                    else
                    {
                        DrawFilletUtil.Draw(e.ClipRectangle, e.Graphics, 8, false, ColorTranslator.FromHtml("#666666"), Color.FromArgb(8, 39, 57));

                    }
                    break;
                case "white":

                    if (isshow)
                    {
                        DrawFilletUtil.Draw(e.ClipRectangle, e.Graphics, 8, false, ColorTranslator.FromHtml("#E4E4E4"), Color.FromArgb(8, 39, 57));

                    }
                    else
                    {
                        DrawFilletUtil.Draw(e.ClipRectangle, e.Graphics, 8, false, ColorTranslator.FromHtml("#F5F5F5"), Color.FromArgb(8, 39, 57));
                    }

                    break;
                default:
                    break;
            }

        }

        private void labelControl1_MouseMove(object sender, MouseEventArgs e)
        {
            isshow = false;
        }

        private void labelControl1_MouseLeave(object sender, EventArgs e)
        {
            isshow = true;
        }

        private void labelControl1_Click(object sender, EventArgs e)
        {
            if (LableColik != null)
            {
                // Handlers get the value before the toggle. The first click passes false, the
                // second passes true.
                this.LableColik(this.flag);
                flag = !flag;

            }
        }
    }
}
