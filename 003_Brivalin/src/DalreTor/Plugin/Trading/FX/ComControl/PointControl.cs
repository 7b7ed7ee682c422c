/*
 * Shows a text value as a colored label that, when EditEnable is true, can be swapped for a spin
 * editor so the user can change it. The two controls share a two-column table, and the code shows
 * one at a time by setting the column widths to 100 and 0 percent. Init applies the palette chosen
 * by the Color code and writes Value into the label, and setting Color, IsNear or Value (outside
 * an edit) reruns it. Edits in the spinner flow to the label, Value and PointValue, and PointValue
 * raises ValueChanged. Enter, or leaving the control, switches back to the label, and the "D" and
 * "d" codes also paint a vertical gradient background.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brivalin.DalreTor.Plugin.Trading.FX.ComControl
{
    public partial class PointControl : UserControl
    {

        /// <summary>
        /// Handlers receive the text assigned to PointValue, which is the label text after a
        /// spinner edit.
        /// </summary>
        public delegate void ValueChangedDel(string temp);

        public event ValueChangedDel ValueChanged;

        /// <summary>
        /// 是否可编辑
        /// </summary>
        public bool EditEnable { get => _EditEnable; set => _EditEnable = value; }

        /// <summary>
        /// 是否可编辑
        /// </summary>
        private bool _EditEnable = false;

        /// <summary>
        /// 是否正在编辑
        /// </summary>
        public bool Editing { get => _editing; set => _editing = value; }

        /// <summary>
        /// 是否正在编辑
        /// </summary>
        private bool _editing = false;

        public string PointValue
        {
            get => pointValue;
            set
            {
                pointValue = value;
                // Raised on every assignment, with no check against the old text; the
                // null-conditional call means having no subscribers is harmless.
                ValueChanged?.Invoke(value);
            }
        }
        private string pointValue;

        /// <summary>
        /// Single code string read by Init and PointControl_Paint: "Y", "C", "G", "G2", "51", "B",
        /// "L", "D" or "d". Any other code, null included, leaves the colors as they were, but Init
        /// still resets the layout and the label text.
        /// </summary>
        public string Color
        {
            get => color;
            set
            {
                color = value;
                Init();
            }
        }
        private string color;

        public bool IsNear
        {
            get => isNear;
            set
            {
                isNear = value;
                // Same effect as setting Color: reruns Init, which restyles, shows the label
                // column and rewrites the label text.
                Init();
            }
        }
        private bool isNear;

        public string Value
        {
            get => value1;
            set
            {
                value1 = value;
                // editChange is true only inside spinEdit1_EditValueChanged. Init would set the
                // column widths back to 100/0 and hide the spinner while the user is typing, so it
                // is skipped then.
                if (!editChange)
                    Init();
            }
        }
        private string value1;

        #region 构造
        /// <summary>
        /// Init is not called here, so until Color, IsNear or Value is set, the label is empty and
        /// keeps the designer colors.
        /// </summary>
        public PointControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Applies the palette for the current code, then forces label view and shows value1. It is
        /// safe to call repeatedly because every step overwrites state.
        /// </summary>
        public void Init()
        {
            if (color == "Y")
            {
                this.labelControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 153);
                this.labelControl1.Appearance.ForeColor = System.Drawing.Color.Black;
                // The spinner's BackColor is not set for this code, so it keeps whatever an
                // earlier call or the designer left.
                this.spinEdit1.ForeColor = System.Drawing.Color.Black;
                this.labelControl1.Font = new Font("微软雅黑", 10F, FontStyle.Regular);
            }
            else if (color == "C")
            {
                this.labelControl1.Appearance.BackColor = System.Drawing.Color.Cyan;
                this.labelControl1.Appearance.ForeColor = System.Drawing.Color.Black;
                this.spinEdit1.BackColor = System.Drawing.Color.Cyan;
                this.spinEdit1.ForeColor = System.Drawing.Color.Black;
                this.labelControl1.Font = new Font("微软雅黑", 10F, FontStyle.Regular);
            }
            else if (color == "G")
            {
                this.labelControl1.Appearance.BackColor = System.Drawing.Color.LightGray;
                this.labelControl1.Appearance.ForeColor = System.Drawing.Color.Black;
                this.spinEdit1.ForeColor = System.Drawing.Color.Black;
                this.labelControl1.Font = new Font("微软雅黑", 10F, FontStyle.Italic);
            }
            else if (color == "G2")
            {
                this.labelControl1.Appearance.BackColor = System.Drawing.Color.LightGray;
                this.labelControl1.Appearance.ForeColor = System.Drawing.Color.Black;
                this.spinEdit1.ForeColor = System.Drawing.Color.Black;
                this.labelControl1.Font = new Font("微软雅黑", 10F, FontStyle.Regular);
            }
            else if (color == "51")
            {
                this.labelControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                this.labelControl1.Appearance.ForeColor = System.Drawing.Color.White;
                this.labelControl1.Font = new Font("微软雅黑", 10F, FontStyle.Italic);
                this.spinEdit1.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                this.spinEdit1.ForeColor = System.Drawing.Color.White;
                this.labelControl1.Font = new Font("微软雅黑", 10F, FontStyle.Regular);
            }
            else if (color == "B")
            {
                this.labelControl1.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml("#1d1c1c");
                this.labelControl1.Appearance.ForeColor = System.Drawing.ColorTranslator.FromHtml("#00e5e5");
                this.spinEdit1.BackColor = System.Drawing.ColorTranslator.FromHtml("#1d1c1c");
                this.spinEdit1.ForeColor = System.Drawing.ColorTranslator.FromHtml("#00e5e5");
                this.labelControl1.Font = new Font("微软雅黑", 10F, FontStyle.Regular);
            }
            else if (color == "L")
            {
                this.labelControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(0, 60, 57);
                this.labelControl1.Appearance.ForeColor = System.Drawing.Color.White;
                this.spinEdit1.BackColor = System.Drawing.Color.FromArgb(0, 60, 57);
                this.spinEdit1.ForeColor = System.Drawing.Color.White;
                this.labelControl1.Font = new Font("微软雅黑", 10F, FontStyle.Regular);
            }
            else if (color == "D")
            {
                // The label is transparent here; the gradient for this code is drawn in
                // PointControl_Paint.
                this.labelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
                this.labelControl1.Appearance.ForeColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
                this.spinEdit1.ForeColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
                this.spinEdit1.BackColor = System.Drawing.ColorTranslator.FromHtml("#02a9ac");
                this.labelControl1.Font = new Font("微软雅黑", 10F, FontStyle.Regular);
            }
            else if (color == "d")
            {
                this.labelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
                this.labelControl1.Appearance.ForeColor = System.Drawing.ColorTranslator.FromHtml("#e3e3e3");
                this.spinEdit1.ForeColor = System.Drawing.ColorTranslator.FromHtml("#e3e3e3");
                this.spinEdit1.BackColor = System.Drawing.Color.Transparent;
                this.labelControl1.Font = new Font("微软雅黑", 10F, FontStyle.Regular);
            }
            // The label sits in column 0 and the spinner in column 1. Widths of 100/0 percent show
            // only the label, and labelControl1_Click reverses them to start an edit.
            tblyControl.ColumnStyles[0].SizeType = SizeType.Percent;
            tblyControl.ColumnStyles[1].SizeType = SizeType.Percent;
            tblyControl.ColumnStyles[0].Width = 100F;
            tblyControl.ColumnStyles[1].Width = 0F;
            // A null or empty Value leaves the label blank.
            this.labelControl1.Text = value1;
            // Forces a repaint so the "D"/"d" gradient matches the new code.
            Invalidate();
        }

        #endregion

        #region 事件



        private void labelControl1_Click(object sender, EventArgs e)
        {
            if (EditEnable)
            {
                // Swaps the columns so the spinner takes the full width, and seeds it with the
                // label text before giving it focus.
                tblyControl.ColumnStyles[0].Width = 0F;
                tblyControl.ColumnStyles[1].Width = 100F;
                this.spinEdit1.Text = labelControl1.Text;
                this.spinEdit1.Focus();
                this.Editing = true;
            }
            else
            {
                // When editing is disabled, focus goes to the label and the layout stays in label
                // view.
                this.labelControl1.Focus();
            }
            
        }

        private void spinEdit1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter always restores label view, even if no edit was made.
                tblyControl.ColumnStyles[0].Width = 100F;
                tblyControl.ColumnStyles[1].Width = 0F;
                // PointValue stays empty until EditValueChanged or outside code sets it. When it
                // is set, assigning Value with editChange false reruns Init, which reapplies the
                // palette and layout and keeps the same label text.
                if (!string.IsNullOrEmpty(this.PointValue))
                {
                    this.Value = labelControl1.Text;
                }
            }
        }
        /// <summary>
        /// Guards the Value setter during spinner edits; see the setter.
        /// </summary>
        bool editChange = false;
        private void spinEdit1_EditValueChanged(object sender, EventArgs e)
        {
            editChange = true;
            // Example: the user spins to 1.25. The label shows "1.25", Value becomes "1.25"
            // without running Init, and PointValue becomes "1.25", which raises
            // ValueChanged("1.25").
            this.labelControl1.Text = this.spinEdit1.Text;
            this.Value = labelControl1.Text;
            this.PointValue = labelControl1.Text;
            // Reset so that later assignments to Value from outside restyle the control again.
            editChange = false;

        }

        #endregion

        private void PointControl_Leave(object sender, EventArgs e)
        {
            // Reuses the Enter handling to commit and close any open edit; the handler ignores the
            // null sender.
            spinEdit1_KeyDown(null, new KeyEventArgs(Keys.Enter));
            this.Editing = false;
        }

        private void labelControl1_Paint(object sender, PaintEventArgs e)
        {
        }

        private void spinEdit1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// The gradient brush is sized from ClientRectangle, so any resize invalidates the whole
        /// control to redraw it at the new size.
        /// </summary>
        private void labelControl1_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        private void spinEdit1_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        private void PointControl_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        /// <summary>
        /// Fills the whole client area with a vertical gradient from the top color to the bottom
        /// color for "D" and "d"; other codes keep the default background.
        /// </summary>
        private void PointControl_Paint(object sender, PaintEventArgs e)
        {
            // Any exception raised while painting is caught and discarded, so it does not leave
            // this handler.
            try
            {
                if (color == "D")
                {
                    Color colorStart = ColorTranslator.FromHtml("#3bcfd2");
                    Color colorEnd = ColorTranslator.FromHtml("#02a9ac");


                    //创建Graphics对象
                    Graphics g = e.Graphics;
                    //创建LinearGradientBrush，渐变的方向为纵向  
                    Brush b = new System.Drawing.Drawing2D.LinearGradientBrush(this.ClientRectangle, colorStart, colorEnd, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                    //用LinearGradientBrush来填充整个矩形区域
                    g.FillRectangle(b, this.ClientRectangle);
                    // The brush holds GDI+ resources, so it is released right after the fill.
                    b.Dispose();
                }
                else if (color == "d")
                {
                    Color colorStart = ColorTranslator.FromHtml("#111111");
                    Color colorEnd = ColorTranslator.FromHtml("#333333");


                    //创建Graphics对象
                    Graphics g = e.Graphics;
                    //创建LinearGradientBrush，渐变的方向为纵向   
                    Brush b = new System.Drawing.Drawing2D.LinearGradientBrush(this.ClientRectangle, colorStart, colorEnd, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                    //用LinearGradientBrush来填充整个矩形区域
                    g.FillRectangle(b, this.ClientRectangle);
                    b.Dispose();
                }
            }
            catch (Exception)
            {
            }
            
        }
    }
}
