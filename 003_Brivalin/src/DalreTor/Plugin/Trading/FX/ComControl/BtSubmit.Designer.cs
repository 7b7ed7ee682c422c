namespace Brivalin.DalreTor.Plugin.Trading.FX.ComControl
{
    using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
    using DevExpress.XtraEditors;
    using System;
    using System.ComponentModel;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using Brivalin.Frame.Utils;
    using System.Drawing;

    public class BtSubmit : SimpleButton
    {
        private IContainer components = null;
        private InquiryOrderAction inquiryOrderAction = InquiryOrderAction.Submit;

        public BtSubmit()
        {
            this.InitializeComponent();
            this.setText();
            ThemeAndMainColor.ThemeChanged += new EventHandler<StyleEventArgs>(this.ThemeAndMainColor_ThemeChanged);
            ThemeAndMainColor.MainColorChanged += new EventHandler<StyleEventArgs>(this.ThemeAndMainColor_MainColorChanged);

            this.ThemeAndMainColor_ThemeChanged(null, null);
        }

        private void ThemeAndMainColor_MainColorChanged(object sender, StyleEventArgs e)
        {

        }

        private void ThemeAndMainColor_ThemeChanged(object sender, StyleEventArgs e)
        {
            switch (ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    this.BackColor = System.Drawing.ColorTranslator.FromHtml("#38383d");
                    break;
                default:
                    this.BackColor = System.Drawing.Color.FromArgb(0x5b, 0x7a, 0xac);
                    break;
            }
        }
        
        public InquiryOrderAction InquiryOrderAction
        {
            get
            {
                return this.inquiryOrderAction;
            }
            set
            {
                this.inquiryOrderAction = value;
                this.setText();
            }
        }

        private void setText()
        {
            if (this.InvokeRequired)
            {
                Simple method = new Simple(this.setText);
                this.Invoke(method, null);
            }
            else
            {
                switch (this.inquiryOrderAction)
                {
                    case InquiryOrderAction.Submit:
                        this.Text = "Submit";
                        break;

                    case InquiryOrderAction.Withdraw:
                        this.Text = "Withdraw";
                        break;

                    case InquiryOrderAction.Close:
                        this.Text = "Close";
                        break;

                    case InquiryOrderAction.Accept:
                        this.Text = "Accept";
                        break;

                    case InquiryOrderAction.Reject:
                        this.Text = "Reject";
                        break;

                    case InquiryOrderAction.Print:
                        this.Text = "Print";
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

        private void btSubmit_MouseMove(object sender, MouseEventArgs e)
        {
            switch (ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    this.Appearance.BackColor = ColorTranslator.FromHtml("#e98c42");
                    break;
                default:
                    this.Appearance.BackColor = Color.FromArgb(247, 138, 9);
                    break;
            }
            
        }

        private void btSubmit_MouseLeave(object sender, EventArgs e)
        {
            switch (ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    this.Appearance.BackColor = ColorTranslator.FromHtml("#38383d");
                    break;
                default:
                    this.Appearance.BackColor = Color.FromArgb(91, 122, 172);
                    break;
            }
            
        }

        private void Draw(Graphics graphics, Control control)
        {
            float width = float.Parse(control.Width.ToString()) - 1F;
            float height = float.Parse(control.Height.ToString()) - 1F;
            PointF[] points = new PointF[] { new PointF(2F, 0F), new PointF(width - 2F, 0F), new PointF(width - 1F, 1F), new PointF(width, 2F), new PointF(width, height - 2F), new PointF(width - 1F, height - 1F), new PointF(width - 2F, height), new PointF(2F, height), new PointF(1F, height - 1F), new PointF(0F, height - 2F), new PointF(0F, 2F), new PointF(1F, 1F) };
            GraphicsPath path = new GraphicsPath();
            path.AddLines(points);
            Pen pen = new Pen(Color.FromArgb(150, Color.Blue), 1F);
            pen.DashStyle = DashStyle.Solid;
            graphics.DrawPath(pen, path);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ThemeAndMainColor.ThemeChanged -= new EventHandler<StyleEventArgs>(this.ThemeAndMainColor_ThemeChanged);
                ThemeAndMainColor.MainColorChanged -= new EventHandler<StyleEventArgs>(this.ThemeAndMainColor_MainColorChanged);
            }
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.Appearance.BackColor = System.Drawing.Color.FromArgb(91, 122, 172);
            this.Appearance.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
            this.Appearance.ForeColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.Name = "btSubmit";
            this.Size = new System.Drawing.Size(88, 32);
            this.MouseLeave += new System.EventHandler(this.btSubmit_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btSubmit_MouseMove);
            this.ResumeLayout(false);
        }

        private delegate void Simple();
    }
}
