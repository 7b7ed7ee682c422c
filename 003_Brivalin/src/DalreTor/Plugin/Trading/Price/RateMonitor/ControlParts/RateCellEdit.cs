using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.ControlParts
{
    /// <summary>
    /// Shows a rate in a label and, when EditEnable is true, swaps in a TextEdit with a numeric
    /// "n2" mask on double-click. While one control is shown, its text is copied into the other.
    /// Return raises ManualSpread with the parsed value. Leaving the editor ends the edit and
    /// raises FocusLeave, unless UpsideDownFlag holds focus in the editor. BeginEditing and
    /// EndEditing switch which control is visible and set the Editing flag to match.
    /// </summary>
    public class RateCellEdit : DevExpress.XtraEditors.XtraUserControl
    {
        private LabelControl lbcRate;
        public TextEdit teRate;
        /// <summary>
        /// While false, double-click, Return, leave handling and both text-mirroring handlers all
        /// return at once.
        /// </summary>
        private bool _EditEnable = false;
        private bool _editing = false;
        /// <summary>
        /// When true, leaving the editor pulls focus back into it instead of ending the edit.
        /// </summary>
        private bool upsideDownFlag = false;
        private Color color = Color.Black;
        private System.ComponentModel.IContainer components = null;

        public RateCellEdit()
        {
            InitializeComponent();

            this.lbcRate.TextChanged += new EventHandler(lbcRate_TextChanged);

            this.teRate.TextChanged += new EventHandler(teRate_TextChanged);
            this.teRate.Leave += new EventHandler(teRate_Leave);
            this.teRate.KeyDown += new KeyEventHandler(teRate_KeyDown);
        }

        #region 定义

        /// <summary>
        /// ManualSpread receives the decimal parsed from the cell text when Return is pressed
        /// during an active edit.
        /// </summary>
        public delegate void ManualSpreadDel(decimal spread);

        public event ManualSpreadDel ManualSpread;

        #endregion 定义

        public bool Editing
        {
            get { return this._editing; }
            set { this._editing = value; }
        }

        private void teRate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.Return))
            {
                // Return does nothing unless editing is both enabled and active, and also does
                // nothing when ManualSpread has no subscriber.
                if (!this._EditEnable)return;
                if (!Editing) return;
                if (ManualSpread != null)
                {
                    decimal spread = 0;
                    // This.Text reads the label, which teRate_TextChanged keeps equal to the
                    // visible editor's text. A failed parse raises nothing and puts focus on this
                    // control.
                    if (Decimal.TryParse(this.Text, out spread))
                    {
                        ManualSpread(spread);
                    }
                    else
                    {
                        this.Focus();
                    }
                }
            }
        }

        public bool EditEnable
        {
            get { return _EditEnable; }
            set { _EditEnable = value; }
        }

        public HorzAlignment HAlignment
        {
            get
            {
                return this.lbcRate.Appearance.TextOptions.HAlignment; ;
            }
            set
            {
                this.lbcRate.Appearance.TextOptions.HAlignment = value;
            }
        }

        public void EndEditing()
        {
            this.teRate.Visible = false;
            this.lbcRate.Visible = true;
            this.Editing = false;
        }

        public bool UpsideDownFlag
        {
            get
            {
                return this.upsideDownFlag;
            }
            set
            {
                this.upsideDownFlag = value;
            }
        }

        public event EventHandler FocusLeave;

        private void teRate_Leave(object sender, EventArgs e)
        {
            if (!this._EditEnable) return;
            if (!Editing) return;
            if (!this.upsideDownFlag)
            {
                this.EndEditing();
                if (FocusLeave != null)
                {
                    // The sender passed on is the TextEdit, not this control.
                    FocusLeave(sender, e);
                }
            }
            else
            {
                this.teRate.Focus();
            }
        }

        /// <summary>
        /// Shows the editor in place of the label and focuses it; EndEditing reverses the
        /// visibility and clears Editing.
        /// </summary>
        public void BeginEditing()
        {
            this.Editing = true;
            this.teRate.Visible = true;
            this.lbcRate.Visible = false;
            this.teRate.Focus();
        }

        /// <summary>
        /// Text flows one way only: the label handler skips copying back while the editor is
        /// visible, so the two handlers do not feed each other.
        /// </summary>
        private void teRate_TextChanged(object sender, EventArgs e)
        {
            if (!this._EditEnable) return;
            if (this.teRate.Visible)
            {
                this.lbcRate.Text = this.teRate.Text;
            }
        }

        private void lbcRate_TextChanged(object sender, EventArgs e)
        {
            if (!this._EditEnable) return;
            if (!this.teRate.Visible)
            {
                this.teRate.Text = this.lbcRate.Text;
            }
        }

        public override Font Font
        {
            get
            {
                // lbcRate is null until InitializeComponent runs, so reads here and in Text fall
                // back to the base value before then.
                return this.lbcRate == null ? base.Font : this.lbcRate.Font;
            }
            set
            {
                this.lbcRate.Font = value;
            }
        }

        /// <summary>
        /// Docks the inner label, not the cell itself.
        /// </summary>
        public DockStyle Dock2
        {
            get
            {
                return this.lbcRate.Dock;
            }
            set
            {
                this.lbcRate.Dock = value;
            }
        }

        public override string Text
        {
            get
            {
                return this.lbcRate == null ? base.Text : this.lbcRate.Text;
            }
            set
            {
                // Both controls are set directly, so they match whichever one is visible and
                // whether or not EditEnable lets the mirroring handlers run.
                this.lbcRate.Text = value;
                this.teRate.Text = value;
            }
        }

        public override Color ForeColor
        {
            get
            {
                // Returns the stored colour rather than the base ForeColor; only the label is
                // recoloured, and the editor keeps its own.
                return this.color;
            }
            set
            {
                this.color = value;
                this.lbcRate.ForeColor = value;
            }
        }

        /// <summary>
        /// Wired to the label in InitializeComponent; a double-click starts editing only when
        /// EditEnable is true.
        /// </summary>
        public void lbcRate_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (!this._EditEnable) return;
            this.BeginEditing();
        }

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
            this.lbcRate = new LabelControl();
            this.teRate = new TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.teRate.Properties)).BeginInit();
            this.SuspendLayout();
            //
            // lbcRate
            //
            this.lbcRate.Dock = DockStyle.Left;
            this.lbcRate.Location = new Point(0, 0);
            this.lbcRate.Name = "lbcRate";
            this.lbcRate.Size = new Size(7, 14);
            this.lbcRate.TabIndex = 0;
            this.lbcRate.Text = "0";
            this.lbcRate.MouseDoubleClick += new MouseEventHandler(this.lbcRate_MouseDoubleClick);
            //
            // teRate
            //
            this.teRate.Dock = DockStyle.Fill;
            this.teRate.Location = new Point(7, 0);
            this.teRate.Name = "teRate";
            this.teRate.Properties.Mask.EditMask = "n2";
            this.teRate.Properties.Mask.IgnoreMaskBlank = false;
            this.teRate.Properties.Mask.MaskType = MaskType.Numeric;
            this.teRate.Properties.Mask.SaveLiteral = false;
            this.teRate.Size = new Size(73, 20);
            this.teRate.TabIndex = 1;
            this.teRate.Visible = false;
            //
            // RateCellEdit
            //
            this.Appearance.BackColor = Color.Transparent;
            this.Appearance.BackColor2 = Color.Transparent;
            this.Appearance.BorderColor = Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseBorderColor = true;
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.teRate);
            this.Controls.Add(this.lbcRate);
            this.Name = "RateCellEdit";
            this.Size = new Size(80, 24);
            ((System.ComponentModel.ISupportInitialize)(this.teRate.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Component Designer generated code
    }
}
