using Brivalin.Frame.Utils;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;

namespace Brivalin.YG.Plugin.Trading.FX.ComControl
{
    public class MyBtn2 : DevExpress.XtraEditors.LabelControl
    {
        #region Variables

        private int m_language = Brivalin.Quariro.Utils.Public.EnvDef.CurrentLanguageType == Brivalin.Quariro.Utils.Public.Objects.LanguageType.Chinese ? 0 : 1;
        #endregion
        #region Constructors

        /// <summary>
        /// 初始化一个新的MyBtn2实例
        /// </summary>
        public MyBtn2()
        {
            InitializeComponent();
            setText();
        }

        #endregion

        #region Properties

        /// <summary>
        /// 设置或获取按钮对应的询价单操作
        /// </summary>
        [Category("设置")]
        [Description("none")]
        public InquiryOrderAction InquiryOrderAction
        {
            get { return inquiryOrderAction; }
            set
            {
                inquiryOrderAction = value;
                setText();
            }
        }

        private InquiryOrderAction inquiryOrderAction = InquiryOrderAction.Submit;
        private delegate void Simple();
        private void setText()
        {
            if (this.InvokeRequired)
            {
                Simple simple = new Simple(setText);
                this.Invoke(simple);
            }
            else
            {
                switch (inquiryOrderAction)
                {
                    case InquiryOrderAction.Submit:
                        this.Text = m_language == 0 ? "提交" : "Submit";
                        break;
                    case InquiryOrderAction.Withdraw:
                        this.Text = m_language == 0 ? "撤销" : "Withdraw";
                        break;
                    case InquiryOrderAction.Close:
                        this.Text = m_language == 0 ? "关闭" : "Close";
                        break;
                    case InquiryOrderAction.Accept:
                        this.Text = m_language == 0 ? "接受" : "Accept";
                        break;
                    case InquiryOrderAction.Reject:
                        this.Text = m_language == 0 ? "拒绝" : "Reject";
                        break;
                    case InquiryOrderAction.Print:
                        this.Text = m_language == 0 ? "打印" : "Print";
                        break;
                    case InquiryOrderAction.Confirm:
                        this.Text = m_language == 0 ? "确认" : "Confirm";
                        break;
                    case InquiryOrderAction.Exercised:
                        this.Text = "Exercised";
                        break;
                    case InquiryOrderAction.Expiry:
                        this.Text = "Expiry";
                        break;
                }
            }
        }



        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            StringFormat strformat = new StringFormat();
            strformat.Alignment = StringAlignment.Center;
            strformat.LineAlignment = StringAlignment.Center;
            Font strFont = new Font("Tahoma", 14, FontStyle.Bold);
            SizeF size = e.Graphics.MeasureString(this.Text, strFont);

            if (isshow)
            {
                switch (ThemeAndMainColor.Theme.ToLower())
                {
                    case "black":
                        Draw(e.ClipRectangle, e.Graphics, 18, false, ColorTranslator.FromHtml("#38383d"), Color.FromArgb(8, 39, 57));
                        e.Graphics.DrawString(this.Text, strFont, new SolidBrush(Color.White), new PointF((this.Width - size.Width) / 2, (this.Height - size.Height) / 2));
                        break;
                    default:
                        Draw(e.ClipRectangle, e.Graphics, 18, false, Color.FromArgb(91, 122, 172), Color.FromArgb(8, 39, 57));
                        e.Graphics.DrawString(this.Text, strFont, new SolidBrush(Color.White), new PointF((this.Width - size.Width) / 2, (this.Height - size.Height) / 2));
                        break;
                }
            }
            else
            {
                Draw(e.ClipRectangle, e.Graphics, 18, false, ColorTranslator.FromHtml("#e98c42"), Color.FromArgb(8, 39, 57));
                e.Graphics.DrawString(this.Text, strFont, new SolidBrush(Color.White), new PointF((this.Width - size.Width) / 2, (this.Height - size.Height) / 2));
            }
        }

        private void Draw(Rectangle rectangle, Graphics g, int _radius, bool cusp, Color begin_color, Color end_color)
        {
            int f = 2;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            SolidBrush brush = new SolidBrush(begin_color)
            {
            };
            if (cusp)
            {
                f = 10;
                var startP = new PointF((float)rectangle.Width - 12, (float)rectangle.Y + 10);
                var centerP = new PointF((float)rectangle.Width - 12, (float)rectangle.Y + 30);
                var endP = new PointF((float)rectangle.Width, (float)rectangle.Y + 20);
                var drawPoints = new PointF[] { startP, centerP, endP };
                g.FillPolygon(brush, drawPoints);
            }
            g.FillPath(brush, DrawRoundRect(rectangle.X, rectangle.Y, rectangle.Width - f, rectangle.Height - 1, _radius));
            var mPen = new Pen(Color.FromArgb(150, ColorTranslator.FromHtml("#646464")), 1);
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

        #endregion
        private bool isshow = true;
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
            // MyBtn2
            // 
            this.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.ResumeLayout(false);

        }

        #endregion
        #endregion

    }
}
