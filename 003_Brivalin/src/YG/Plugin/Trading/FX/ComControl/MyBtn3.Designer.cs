using Brivalin.Frame.Utils;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Brivalin.YG.Plugin.Trading.FX.ComControl
{
    public class MyBtn3 : DevExpress.XtraEditors.LabelControl
    {
        #region Constructors

        /// <summary>
        /// 初始化一个新的MyBtn3实例
        /// </summary>
        public MyBtn3()
        {
            InitializeComponent();
        }

        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            StringFormat strformat = new StringFormat();
            strformat.Alignment = StringAlignment.Center;
            strformat.LineAlignment = StringAlignment.Center;
            Font strFont = new Font("Tahoma", 9, FontStyle.Regular);
            SizeF size = e.Graphics.MeasureString(this.Text, strFont);

            if (isshow)
            {
                switch (ThemeAndMainColor.Theme.ToLower())
                {
                    case "black":
                        Draw(e.ClipRectangle, e.Graphics, 18, false, Color.FromArgb(51, 51, 51), Color.FromArgb(8, 39, 57));
                        e.Graphics.DrawString(this.Text, strFont, new SolidBrush(Color.White), new PointF((this.Width - size.Width) / 2, (this.Height - size.Height) / 2));
                        break;
                    default:
                        Draw(e.ClipRectangle, e.Graphics, 18, false, Color.FromArgb(240, 240, 240), Color.FromArgb(8, 39, 57));
                        e.Graphics.DrawString(this.Text, strFont, new SolidBrush(Color.FromArgb(32, 31, 53)), new PointF((this.Width - size.Width) / 2, (this.Height - size.Height) / 2));
                        break;
                }
            }
            else
            {
                switch (ThemeAndMainColor.Theme.ToLower())
                {
                    case "black":
                        Draw(e.ClipRectangle, e.Graphics, 18, false, Color.FromArgb(81, 81, 81), Color.FromArgb(8, 39, 57));
                        e.Graphics.DrawString(this.Text, strFont, new SolidBrush(Color.White), new PointF((this.Width - size.Width) / 2, (this.Height - size.Height) / 2));
                        break;
                    default:
                        Draw(e.ClipRectangle, e.Graphics, 18, false, Color.FromArgb(227, 227, 227), Color.FromArgb(8, 39, 57));
                        e.Graphics.DrawString(this.Text, strFont, new SolidBrush(Color.FromArgb(32, 31, 53)), new PointF((this.Width - size.Width) / 2, (this.Height - size.Height) / 2));
                        break;
                }

                
            }

        }
        private void Draw(Rectangle rectangle, Graphics g, int _radius, bool cusp, Color begin_color, Color end_color)
        {
            int f = 1;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            SolidBrush brush = new SolidBrush(begin_color)
            {
            };
            if (cusp)
            {
                f = 5;
                var startP = new PointF((float)rectangle.Width - 6, (float)rectangle.Y + 5);
                var centerP = new PointF((float)rectangle.Width - 6, (float)rectangle.Y + 15);
                var endP = new PointF((float)rectangle.Width, (float)rectangle.Y + 10);
                var drawPoints = new PointF[] { startP, centerP, endP };
                g.FillPolygon(brush, drawPoints);
            }
            g.FillPath(brush, DrawRoundRect(rectangle.X, rectangle.Y, rectangle.Width - f, rectangle.Height - 1, _radius));
            var mPen = new Pen(Color.FromArgb(150, Color.FromArgb(81, 81, 81)), 1);
            mPen.DashStyle = DashStyle.Solid;
            g.DrawPath(mPen, DrawRoundRect(rectangle.X, rectangle.Y, rectangle.Width - f, rectangle.Height - 1, _radius));
        }
        public static GraphicsPath DrawRoundRect(int x, int y, int width, int height, int radius)
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddArc(x, y, radius, radius, 180, 90);
            gp.AddArc(width - radius, y, radius, radius, 270, 90);
            gp.AddArc(width - radius, height - radius, radius, radius, 0, 90);
            gp.AddArc(x, height - radius, radius, radius, 90, 90);
            gp.CloseAllFigures();
            return gp;
        }

        public bool isshow = true;
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.Invalidate();
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.isshow = true;
        }
        protected override void OnMouseMove(MouseEventArgs mevent)
        {
            base.OnMouseMove(mevent);
            this.isshow = false;
        }
        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MyBtn3
            // 
            this.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.ResumeLayout(false);

        }

        #endregion
        #endregion

    }
}
