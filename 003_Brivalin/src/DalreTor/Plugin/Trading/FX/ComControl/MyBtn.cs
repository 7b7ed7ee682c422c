/*
 * Draws a flat Windows Forms button as a rounded, filled shape with bold white text centered on
 * it, and takes its caption from the selected inquiry order action. Setting the action property
 * rewrites Text through setText, which moves the work onto the UI thread when needed. OnPaint
 * picks the fill color from the current theme name, or an orange fill once the mouse has moved
 * over the button, and draws it through Draw and DrawRoundRect. The constructor subscribes to two
 * static theme events, and Dispose unsubscribes from them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Service = Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder.InquiryOrderAction;
using Brivalin.Frame.Utils;

namespace Brivalin.DalreTor.Plugin.Trading.FX.ComControl
{
    public class MyBtn : Button
    {


        /// <summary>
        /// InitializeComponent sets the flat style first, then setText gives the default caption
        /// "Submit". The static events keep a reference to this button until Dispose removes the
        /// handlers.
        /// </summary>
        public MyBtn()
        {
            InitializeComponent();
            setText();
            ThemeAndMainColor.ThemeChanged += new EventHandler<StyleEventArgs>(ThemeAndMainColor_ThemeChanged);
            ThemeAndMainColor.MainColorChanged += new EventHandler<StyleEventArgs>(ThemeAndMainColor_MainColorChanged);
            ThemeAndMainColor_ThemeChanged(null, null);
        }

        void ThemeAndMainColor_MainColorChanged(object sender, StyleEventArgs e)
        {
            
            
        }

        void ThemeAndMainColor_ThemeChanged(object sender, StyleEventArgs e)
        {
            

        }


        /// <summary>
        /// Returning false stops Button from drawing its dotted focus rectangle over the custom
        /// painting when the button has keyboard focus.
        /// </summary>
        protected override bool ShowFocusCues
        {
        get
        {
            return false;
        }
        }
        /// <summary>
        /// Defaults to Submit, so a new button reads "Submit" before any assignment.
        /// </summary>
        private Service inquiryOrderAction = Service.Submit;
        [Category("设置"), Description("none")]
        public Service InquiryOrderAction
        {
            get { return inquiryOrderAction; }
            // There is no equality check, so every assignment runs setText again, even when the
            // value is the same.
            set
            {
                inquiryOrderAction = value;
                setText();
            }
        }

        private delegate void Simple();

        private void setText()
        {
            // On a non-UI thread, Invoke runs setText again synchronously on the UI thread, where
            // the else branch then sets Text.
            if (this.InvokeRequired)
            {
                Simple s = new Simple(setText);
                this.Invoke(s, null);
            }
            else
            {
                switch (inquiryOrderAction)
                {
                    case Service.Submit:
                        this.Text = "Submit";
                        break;
                    case Service.Withdraw:
                        this.Text = "Withdraw";
                        break;
                    case Service.Close:
                        this.Text = "Close";
                        break;
                    case Service.Accept:
                        this.Text = "Accept";
                        break;
                    case Service.Reject:
                        this.Text = "Reject";
                        break;
                    case Service.Print:
                        this.Text = "Print";
                        break;
                    case Service.Exercised:
                        this.Text = "Exercised";
                        break;
                    case Service.Expiry:
                        this.Text = "Expiry";
                        break;
                    // These four actions set no text, so the previous caption stays. For example,
                    // changing from Accept to Price leaves "Accept" on the button.
                    case Service.Withdrawn:
                        break;
                    case Service.Price:
                        break;
                    case Service.CreditFail:
                        break;
                    case Service.Cancelled:
                        break;
                }
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            StringFormat format_string = new StringFormat();
            format_string.Alignment = StringAlignment.Center;//文本对齐方式
            format_string.LineAlignment = StringAlignment.Center;

            Font font = new Font("Tahoma", 14, FontStyle.Bold);

            // The measured size centers the text. For example, with Width 120 and a text width of
            // 60, x = (120 - 60) / 2 = 30.
            SizeF sizeF = e.Graphics.MeasureString(Text, font);
            // isshow is true while the pointer has not moved over the button. The theme name is
            // lowercased, so "Black" and "black" both pick the dark gray fill, and any other theme
            // gets the blue-gray fill.
            if (isshow)
            {
                switch (ThemeAndMainColor.Theme.ToLower())
                {
                    case "black":
                        Draw(e.ClipRectangle, e.Graphics, 18, false, ColorTranslator.FromHtml("#38383d"), Color.FromArgb(8, 39, 57));
                        e.Graphics.DrawString(this.Text, font, Brushes.White, new PointF((Width - sizeF.Width) / 2, (Height - sizeF.Height) / 2));
                        break;
                    default:
                        Draw(e.ClipRectangle, e.Graphics, 18, false, Color.FromArgb(91, 122, 172), Color.FromArgb(8, 39, 57));
                        e.Graphics.DrawString(this.Text, font, Brushes.White, new PointF((Width - sizeF.Width) / 2, (Height - sizeF.Height) / 2));
                        break;
                }
            }
            else
            {
                Draw(e.ClipRectangle, e.Graphics, 18, false, ColorTranslator.FromHtml("#e98c42"), Color.FromArgb(8, 39, 57));
                e.Graphics.DrawString(this.Text, font, Brushes.White, new PointF((Width - sizeF.Width) / 2, (Height - sizeF.Height) / 2));
            }
            // The font and format are created on every paint, so they are disposed at the end of
            // every paint.
            font.Dispose();
            format_string.Dispose();
        }
        /// <summary>
        /// Fills a rounded path in begin_color and then strokes the same outline with a gray pen at
        /// alpha 150. With cusp false, the shape is 2 px narrower than the rectangle. With cusp
        /// true, it is 10 px narrower, and a triangle spans from 12 px inside the right edge out to
        /// its tip at the right edge, between y+10 and y+30.
        /// </summary>
        private void Draw(Rectangle rectangle, Graphics g, int _radius, bool cusp, Color begin_color, Color end_color)
        {
            int size = 2;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            SolidBrush brush = new SolidBrush(begin_color);

            if (cusp)
            {
                size = 10;
                PointF point1 = new PointF(rectangle.Width - 12, rectangle.Y + 10);
                PointF point2 = new PointF(rectangle.Width - 12, rectangle.Y + 30);
                PointF point3 = new PointF(rectangle.Width, rectangle.Y + 20);
                PointF[] points = { point1, point2, point3 };
                g.FillPolygon(brush, points);
            }

            // Taking 1 off the height keeps the bottom stroke inside the painted area.
            g.FillPath(brush, DrawRoundRect(rectangle.X, rectangle.Y, rectangle.Width - size, rectangle.Height - 1, _radius));
            Pen pen = new Pen(Color.FromArgb(150,ColorTranslator.FromHtml("#646464")), 1F);
            pen.DashStyle = DashStyle.Solid;
            g.DrawPath(pen, DrawRoundRect(rectangle.X, rectangle.Y, rectangle.Width - size, rectangle.Height - 1, _radius));
            pen.Dispose();
            brush.Dispose();
        }
        /// <summary>
        /// Joins four quarter arcs whose bounding boxes are radius wide, so each corner's real
        /// radius is half the argument. width and height act as right and bottom coordinates. For
        /// example, with (0,0,118,39,18) the arcs sit at (0,0), (100,0), (100,21) and (0,21), and
        /// CloseAllFigures connects them.
        /// </summary>
        public static GraphicsPath DrawRoundRect(int x, int y, int width, int height, int radius)
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddArc(x, y, radius, radius, 180, 90);
            gp.AddArc(width - (radius), y, radius, radius, 270, 90);
            gp.AddArc(width - (radius), height - (radius), radius, radius, 0, 90);
            gp.AddArc(x, height - (radius), radius, radius, 90, 90);
            gp.CloseAllFigures();
            return gp;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            //基类没有对大小变动后重绘，手动负责。
            Invalidate();
        }
        /// <summary>
        /// OnPaint reads this flag to choose between the theme fill and the orange fill.
        /// </summary>
        bool isshow = true;

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            isshow = true;
        }

        /// <summary>
        /// Any mouse movement over the button switches the next paint to the orange fill, until
        /// OnMouseLeave resets the flag.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs mevent)
        {
            base.OnMouseMove(mevent);
            isshow = false;
        }





        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Removing with a new delegate still works because delegates compare equal by target
            // and method. Without this step, the static events would keep a disposed button
            // reachable.
            if (disposing)
            {
                ThemeAndMainColor.ThemeChanged -= new EventHandler<StyleEventArgs>(ThemeAndMainColor_ThemeChanged);
                ThemeAndMainColor.MainColorChanged -= new EventHandler<StyleEventArgs>(ThemeAndMainColor_MainColorChanged);
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MyBtn
            // 
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ResumeLayout(false);

        }

        #endregion

    }
}
