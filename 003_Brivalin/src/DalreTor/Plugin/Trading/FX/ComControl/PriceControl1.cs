/*
 * Shows a price split across two labels: a leading part in labelControl1 and trailing digits in
 * labelControl2. Each label can be swapped for an editor (textEdit1 or spinEdit1) when EditEnable
 * is set. Clicking a label widens the editor's column and collapses the label's column. Enter or
 * leaving the editor reverses this. Editor changes are copied back into the label, and
 * RefreshPrice recombines both labels using dps, writing Price, which raises PriceChanged. Init
 * reapplies alignment, the colour scheme, column widths and label texts, and reruns whenever
 * Color, IsNear, Value1 or Value2 is set.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows;
using System.Windows.Forms;

namespace Brivalin.DalreTor.Plugin.Trading.FX.ComControl
{
    public partial class PriceControl1 : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The constructor only builds the layout; colours and label texts stay as designed until
        /// Init runs through one of the re-initialising setters.
        /// </summary>
        public PriceControl1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised from the Price setter with the new price string, e.g. "1.2345".
        /// </summary>
        public event PriceChangedDel PriceChanged;

        /// <summary>
        /// Rebuilds the visual state from the fields and can be called repeatedly. Because it also
        /// resets the column widths, calling it while an editor is open switches back to the
        /// labels.
        /// </summary>
        public void Init()
        {
            // Label 1 is right-aligned and label 2 left-aligned, so the two parts meet at the
            // column boundary and read as one number.
            if (isNear)
            {
                this.labelControl1.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
                this.labelControl2.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            }
            else
            {
                this.labelControl1.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
                this.labelControl2.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            }

            // The colour code picks the scheme. A null or unrecognised code matches no branch, so
            // the previous colours and fonts are kept.
            if (this.color == "Y")
            {
                this.labelControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 153);
                this.labelControl1.Appearance.ForeColor = SystemColors.ControlText;
                this.labelControl2.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 153);
                this.labelControl2.Appearance.ForeColor = System.Drawing.Color.Black;
                this.spinEdit1.ForeColor = System.Drawing.Color.Black;
                this.textEdit1.ForeColor = System.Drawing.Color.Black;
                this.labelControl1.Font = new Font("微软雅黑", 9f, FontStyle.Bold);
                this.labelControl2.Font = new Font("微软雅黑", 16f, FontStyle.Bold);
            }
            else if (this.color == "C")
            {
                this.labelControl1.Appearance.BackColor = System.Drawing.Color.Cyan;
                this.labelControl1.Appearance.ForeColor = System.Drawing.Color.Black;
                this.labelControl2.Appearance.BackColor = System.Drawing.Color.Cyan;
                this.labelControl2.Appearance.ForeColor = System.Drawing.Color.Black;
                this.textEdit1.BackColor = System.Drawing.Color.Cyan;
                this.spinEdit1.BackColor = System.Drawing.Color.Cyan;
                this.spinEdit1.ForeColor = System.Drawing.Color.Black;
                this.textEdit1.ForeColor = System.Drawing.Color.Black;
                this.labelControl1.Font = new Font("微软雅黑", 9f, FontStyle.Bold);
                this.labelControl2.Font = new Font("微软雅黑", 16f, FontStyle.Bold);
            }
            else if (this.color == "G")
            {
                this.labelControl1.Appearance.BackColor = System.Drawing.Color.LightGray;
                this.labelControl1.Appearance.ForeColor = System.Drawing.Color.Black;
                this.labelControl2.Appearance.BackColor = System.Drawing.Color.LightGray;
                this.labelControl2.Appearance.ForeColor = System.Drawing.Color.Black;
                this.spinEdit1.ForeColor = System.Drawing.Color.Black;
                this.textEdit1.ForeColor = System.Drawing.Color.Black;
                this.labelControl1.Font = new Font("微软雅黑", 9f, FontStyle.Italic);
                this.labelControl2.Font = new Font("微软雅黑", 16f, FontStyle.Italic);
            }
            else if (this.color == "51")
            {
                this.labelControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                this.labelControl1.Appearance.ForeColor = System.Drawing.Color.White;
                this.labelControl2.Appearance.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                this.labelControl2.Appearance.ForeColor = System.Drawing.Color.White;
                this.labelControl1.Font = new Font("微软雅黑", 9f, FontStyle.Italic);
                this.labelControl2.Font = new Font("微软雅黑", 16f, FontStyle.Italic);
                this.textEdit1.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                this.spinEdit1.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                this.spinEdit1.ForeColor = System.Drawing.Color.White;
                this.textEdit1.ForeColor = System.Drawing.Color.White;
            }
            else if (this.color == "B")
            {
                this.labelControl1.Appearance.BackColor = System.Drawing.Color.Black;
                this.labelControl1.Appearance.ForeColor = System.Drawing.Color.White;
                this.labelControl2.Appearance.BackColor = System.Drawing.Color.Black;
                this.labelControl2.Appearance.ForeColor = System.Drawing.Color.White;
                this.textEdit1.BackColor = System.Drawing.Color.Black;
                this.spinEdit1.BackColor = System.Drawing.Color.Black;
                this.spinEdit1.ForeColor = System.Drawing.Color.White;
                this.textEdit1.ForeColor = System.Drawing.Color.White;
                this.labelControl1.Font = new Font("微软雅黑", 9f, FontStyle.Bold);
                this.labelControl2.Font = new Font("微软雅黑", 16f, FontStyle.Bold);
            }
            else if (this.color == "L")
            {
                this.labelControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(0, 60, 57);
                this.labelControl1.Appearance.ForeColor = System.Drawing.Color.White;
                this.labelControl2.Appearance.BackColor = System.Drawing.Color.FromArgb(0, 60, 57);
                this.labelControl2.Appearance.ForeColor = System.Drawing.Color.White;
                this.textEdit1.BackColor = System.Drawing.Color.FromArgb(0, 60, 57);
                this.spinEdit1.BackColor = System.Drawing.Color.FromArgb(0, 60, 57);
                this.spinEdit1.ForeColor = System.Drawing.Color.White;
                this.textEdit1.ForeColor = System.Drawing.Color.White;
                this.labelControl1.Font = new Font("微软雅黑", 9f, FontStyle.Bold);
                this.labelControl2.Font = new Font("微软雅黑", 16f, FontStyle.Bold);
            }
            else if (this.color == "D")
            {
                // For "D" and "d" the label backgrounds are Transparent so that the gradient drawn
                // in PriceControl1_Paint shows behind them.
                this.labelControl1.Font = new Font("微软雅黑", 9f, FontStyle.Bold);
                this.labelControl2.Font = new Font("微软雅黑", 16f, FontStyle.Bold);
                this.labelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
                this.labelControl1.Appearance.ForeColor = ColorTranslator.FromHtml("#ffffff");
                this.spinEdit1.ForeColor = ColorTranslator.FromHtml("#ffffff");
                this.labelControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
                this.labelControl2.Appearance.ForeColor = ColorTranslator.FromHtml("#ffffff");
                this.textEdit1.ForeColor = ColorTranslator.FromHtml("#ffffff");
                this.textEdit1.BackColor = this.spinEdit1.BackColor = ColorTranslator.FromHtml("#02a9ac");
            }
            else if (this.color == "d")
            {
                this.labelControl1.Font = new Font("微软雅黑", 9f, FontStyle.Bold);
                this.labelControl2.Font = new Font("微软雅黑", 16f, FontStyle.Bold);
                this.labelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
                this.labelControl1.Appearance.ForeColor = ColorTranslator.FromHtml("#e3e3e3");
                this.spinEdit1.ForeColor = ColorTranslator.FromHtml("#e3e3e3");
                this.spinEdit1.BackColor = System.Drawing.Color.Transparent;
                this.labelControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
                this.labelControl2.Appearance.ForeColor = ColorTranslator.FromHtml("#e3e3e3");
                this.textEdit1.ForeColor = ColorTranslator.FromHtml("#e3e3e3");
                this.textEdit1.BackColor = ColorTranslator.FromHtml("Transparent");
            }

            // Percent widths of 75 and 0 give the whole row to the label and hide the editor. The
            // click handlers swap these same two widths.
            this.tableLayoutPanel1.ColumnStyles[0].SizeType = SizeType.Percent;
            this.tableLayoutPanel1.ColumnStyles[1].SizeType = SizeType.Percent;
            this.tableLayoutPanel1.ColumnStyles[0].Width = 75;
            this.tableLayoutPanel1.ColumnStyles[1].Width = 0;
            this.tableLayoutPanel2.ColumnStyles[0].SizeType = SizeType.Percent;
            this.tableLayoutPanel2.ColumnStyles[1].SizeType = SizeType.Percent;
            this.tableLayoutPanel2.ColumnStyles[0].Width = 75;
            this.tableLayoutPanel2.ColumnStyles[1].Width = 0;
            // Assigning label text has no change handler, so Price is not recomputed here; it only
            // updates when an editor value changes.
            this.labelControl1.Text = value1;
            this.labelControl2.Text = value2;
            this.Invalidate();
        }
        /// <summary>
        /// Decimal places used by RefreshPrice to scale the trailing digits and by the spin handler
        /// to decide on zero padding. Setting it does not recompute Price.
        /// </summary>
        public int Dps
        {
            set { this.dps = value; }
            get { return this.dps; }
        }

        /// <summary>
        /// Setting a colour code re-runs Init immediately, and Paint reads the same field to choose
        /// a gradient.
        /// </summary>
        public string Color
        {
            set
            {
                this.color = value;
                Init();
            }
            get { return this.color; }
        }

        public bool IsNear
        {
            set { this.isNear = value; Init(); }
            get { return this.isNear; }
        }

        /// <summary>
        /// The setter raises PriceChanged on every assignment, even when the value is unchanged,
        /// and RefreshPrice assigns it after every editor change.
        /// </summary>
        public string Price
        {
            set
            {
                this.price = value;
                if (this.PriceChanged != null)
                {
                    PriceChanged(value);
                }
            }
            get { return this.price; }
        }

        public string Value1
        {
            set { value1 = value; Init(); }
            get { return value1; }
        }

        public string Value2
        {
            set { value2 = value; Init(); }
            get { return value2; }
        }
        /// <summary>
        /// Changes only the text editor's input mask (the designer starts it as "f2"); labels and
        /// Price are untouched.
        /// </summary>
        public string PriceMask
        {
            get { return priceMask; }
            set { priceMask = value; this.textEdit1.Properties.Mask.EditMask = priceMask; }
        }

        private int dps;
        private string color;
        private bool isNear;
        private string price;
        private string value1;
        private string value2;
        private string priceMask;


        /// <summary>
        /// When editing is allowed, hides the label column and shows textEdit1 seeded with the
        /// label's current text, then focuses it and marks editing. Otherwise the click just moves
        /// focus to the label.
        /// </summary>
        private void labelControl1_Click(object sender, EventArgs e)
        {
            if (this._EditEnable)
            {
                this.tableLayoutPanel1.ColumnStyles[0].Width = 0;
                this.tableLayoutPanel1.ColumnStyles[1].Width = 75;
                this.textEdit1.Text = this.labelControl1.Text;
                this.textEdit1.Focus();
                _editing1 = true;
            }
            else
            {
                this.labelControl1.Focus();
            }
        }

        /// <summary>
        /// Same swap as labelControl1_Click but for the trailing digits, using spinEdit1 (0 to 99,
        /// at most two characters).
        /// </summary>
        private void labelControl2_Click(object sender, EventArgs e)
        {
            if (_EditEnable)
            {
                this.tableLayoutPanel2.ColumnStyles[0].Width = 0;
                this.tableLayoutPanel2.ColumnStyles[1].Width = 75;
                this.spinEdit1.Text = this.labelControl2.Text;
                this.spinEdit1.Focus();
                _editing2 = true;
            }
            else
            {
                this.labelControl2.Focus();
            }
        }

        /// <summary>
        /// Mirrors the editor text into the label first, because RefreshPrice reads the labels, not
        /// the editors.
        /// </summary>
        private void textEdit1_EditValueChanged(object sender, EventArgs e)
        {
            this.labelControl1.Text = this.textEdit1.Text;
            RefreshPrice();
        }

        private void spinEdit1_EditValueChanged(object sender, EventArgs e)
        {
            // Empty or non-numeric spin text counts as 0 here.
            int.TryParse(this.spinEdit1.Text, out int temp);
            // Values of two digits are shown as typed. Single digits are zero-padded only when dps
            // > 1. For example, with dps 3, spin 5 shows "05", while with dps 1 it stays "5".
            if (temp > 9)
            {
                this.labelControl2.Text = this.spinEdit1.Text;
            }
            else
            {
                if (this.dps > 1)
                {
                    this.labelControl2.Text = "0" + this.spinEdit1.Text;
                }
                else
                {
                    this.labelControl2.Text = this.spinEdit1.Text;
                }
            }
            RefreshPrice();
        }

        /// <summary>
        /// Price = leading label + trailing label / 10^dps. For example, with label1 "1.23", label2
        /// "45" and dps 4, digit is 10000, so the price is 1.23 + 0.0045 = 1.2345. An empty label1
        /// gives 0 whatever label2 holds; an empty label2 gives label1 alone. Non-numeric label
        /// text makes decimal.Parse throw.
        /// </summary>
        private void RefreshPrice()
        {
            decimal price = 0;
            // 10^dps is computed as a double and then converted to decimal through its string
            // form.
            decimal digit = decimal.Parse(Math.Pow(10, dps).ToString());
            if (!string.IsNullOrEmpty(this.labelControl1.Text))
            {
                price = decimal.Parse(this.labelControl1.Text);
                if (!string.IsNullOrEmpty(this.labelControl2.Text))
                {

                    price = decimal.Parse(this.labelControl1.Text) + decimal.Parse(this.labelControl2.Text) / digit;
                }
            }

            // Goes through the Price setter so that subscribers are notified.
            this.Price = price.ToString();
        }
        /// <summary>
        /// Enter restores the label view but leaves _editing1 set; the flag is cleared only in
        /// textEdit1_Leave.
        /// </summary>
        private void textEdit1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.tableLayoutPanel1.ColumnStyles[0].Width = 75;
                this.tableLayoutPanel1.ColumnStyles[1].Width = 0;
            }
        }

        /// <summary>
        /// Same restore as textEdit1_KeyDown for the spin editor's panel.
        /// </summary>
        private void spinEdit1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.tableLayoutPanel2.ColumnStyles[0].Width = 75;
                this.tableLayoutPanel2.ColumnStyles[1].Width = 0;
            }
        }

        private void textEdit1_Leave(object sender, EventArgs e)
        {
            // Reuses the Enter handler with synthetic arguments to collapse the editor; passing a
            // null sender is fine because the handler ignores it.
            this.textEdit1_KeyDown(null, new KeyEventArgs(Keys.Enter));
            _editing1 = false;
        }

        /// <summary>
        /// Collapses the spin editor on focus loss and then clears the editing flag.
        /// </summary>
        private void spinEdit1_Leave(object sender, EventArgs e)
        {
            spinEdit1_KeyDown(null, new KeyEventArgs(Keys.Enter));
            _editing2 = false;
        }

        /// <summary>
        /// Only codes "D" and "d" get a vertical gradient over the whole client area; the other
        /// schemes rely on the label backgrounds. Any exception thrown while painting is swallowed.
        /// </summary>
        private void PriceControl1_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (this.color == "D")
                {
                    Color color1 = ColorTranslator.FromHtml("#3bcfd2");
                    Color color2 = ColorTranslator.FromHtml("#02a9ac");
                    Graphics g = e.Graphics;
                    // A new brush is made on each paint and disposed right after the fill.
                    Brush gb = new LinearGradientBrush(ClientRectangle, color1, color2, LinearGradientMode.Vertical);
                    g.FillRectangle(gb, ClientRectangle);
                    gb.Dispose();
                }
                else if (this.color == "d")
                {
                    Color color1 = ColorTranslator.FromHtml("#111111");
                    Color color2 = ColorTranslator.FromHtml("#333333");
                    Graphics g = e.Graphics;
                    Brush gb = new LinearGradientBrush(ClientRectangle, color1, color2, LinearGradientMode.Vertical);
                    g.FillRectangle(gb, ClientRectangle);
                    gb.Dispose();
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Repaints on resize so that the gradient is recomputed for the new ClientRectangle.
        /// </summary>
        private void PriceControl1_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }
    }
}
