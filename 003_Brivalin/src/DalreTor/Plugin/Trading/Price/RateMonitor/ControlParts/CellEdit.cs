/*
 * A square numeric cell that shows its value in a bold label and, once EditEnable is set, swaps to
 * a one-or-two-digit text editor on double-click. BeginEditing saves the current text as oldValue,
 * sizes the font and shows the focused editor. While it is visible, typing is mirrored into the
 * label. Return parses the label text as a decimal and raises ManualSpread, or reverts to
 * oldValue. Leaving the editor calls EndEditing and raises FocusLeave, unless UpsideDownFlag is
 * set, in which case focus is pulled back into the editor.
 */
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.ControlParts
{
    /// <summary>
    /// 一个编辑组件，用于编辑数字
    /// </summary>
    public partial class CellEdit : UserControl
    {
        public CellEdit()
        {
            InitializeComponent();

            // After InitializeComponent the height is 52, so the cell starts as a 52 by 52 square.
            this.Width = this.Height;
            labelControl1.Visible = true;
            textEdit1.Visible = false;
            textEdit1.TextChanged += textEdit1_TextChanged;
            labelControl1.TextChanged += labelControl1_TextChanged; ;

            textEdit1.KeyDown+=textEdit1_KeyDown;

            // The text-changed handlers are already attached, but they return early because
            // _EditEnable is still false, so both controls are set explicitly.
            labelControl1.Text = "00";
            textEdit1.Text = "00";
        }

        /// <summary>
        /// Acts only on Return, and only while editing is enabled and in progress; with no
        /// ManualSpread subscriber the key does nothing.
        /// </summary>
        private void textEdit1_KeyDown(object sender, KeyEventArgs e)
        {
           if (e.KeyCode.Equals(Keys.Return))
                {
               if (!_EditEnable)
                   return;
               if (!Editing)
                   return;
                if(ManualSpread!=null)
                    {
                     decimal spread=0;
                    // this.Text reads the label, which mirrors the editor while it is visible, so
                    // this parses what was typed.
                    if(decimal.TryParse(this.Text,out spread))
                        {
                            ManualSpread(spread);
                        // Saving the accepted text means a later Resume or failed parse falls back
                        // to this committed value rather than the one from BeginEditing.
                        oldValue = this.Text;
                    }
                    else
                    {
                        // Writes oldValue to both label and editor, discarding unparsable input.
                        this.Text  =oldValue;
                        this.Focus();
                    }
                }
            }

        }



        /// <summary>
        /// Hides the editor and clears Editing but raises no event; FocusLeave comes only from
        /// textEdit1_Leave.
        /// </summary>
        public void EndEditing()
        {
            textEdit1.Visible = false;
            labelControl1.Visible = true;
            Editing = false;
        }

        public DevExpress.Utils.HorzAlignment HAlignment
        {
            set { labelControl1.Appearance.TextOptions.HAlignment = value; }
            get { return labelControl1.Appearance.TextOptions.HAlignment; }
        }

        public DockStyle Dock2
        {
            set { labelControl1.Dock = value; }
            get { return labelControl1.Dock; }
        }

  

        private bool _EditEnable = false;
        /// <summary>
        /// Setting true sizes the label font to 60% of the height and starts keeping the control
        /// square on resize; setting false changes only the flag.
        /// </summary>
        public bool EditEnable
        {
            set
            {
                _EditEnable = value;
                if (_EditEnable)
                {
                    labelControl1.Font = new Font(labelControl1.Font.FontFamily, this.Height * 0.6f, FontStyle.Bold);
                }

                if (_EditEnable)
                    this.SizeChanged += CellEdit_SizeChanged;
            }
            get { return _EditEnable; }
        }
        /// <summary>
        /// Squares the control to its larger side, e.g. 40 by 30 becomes 40 by 40, then sets the
        /// label font to 58% of the height (23.2 points).
        /// </summary>
        private void CellEdit_SizeChanged(object sender, EventArgs e)
        {
            if (this.Width > this.Height)
                this.Height = this.Width;
            else
                this.Width = this.Height;

            
            labelControl1.Font = new Font(labelControl1.Font.FontFamily, this.Height * 0.58f, FontStyle.Bold);


        }

        bool _editing = false;
        public bool Editing
        {
            get
            {
                return _editing;
            }
            set
            {
                _editing = value;
            }
        }

        
        /// <summary>
        /// Copies label text into the editor only while the editor is hidden. The visibility tests
        /// in this handler and the next let only one direction run at a time.
        /// </summary>
        private void labelControl1_TextChanged(object sender, EventArgs e)
        {
            if (!_EditEnable)
                return;

            if (!textEdit1.Visible)
                textEdit1.Text = labelControl1.Text;
        }

        private void textEdit1_TextChanged(object sender, EventArgs e)
        {
            if (!_EditEnable)
                return;

            
            if (textEdit1.Visible)
                labelControl1.Text = textEdit1.Text;
        }

        /// <summary>
        /// Snapshot used to restore the value on Resume or when a Return entry fails to parse.
        /// </summary>
        private string oldValue = "";


        private bool upsideDownFlag = false;

        public bool UpsideDownFlag
        {
            get { return upsideDownFlag; }
            set { upsideDownFlag = value; }
        }

        /// <summary>
        /// With a height of 52 the font becomes 31.2 points. The label gets the same font so the
        /// value keeps its look after EndEditing.
        /// </summary>
        public void BeginEditing()
        {
            this.Editing = true;
            oldValue = this.textEdit1.Text;

          this.textEdit1.Font = new Font(labelControl1.Font.FontFamily, this.Height * 0.6f, FontStyle.Bold);
          this.labelControl1.Font = this.textEdit1.Font;

            textEdit1.Visible = true;
            labelControl1.Visible = false;

            textEdit1.Focus();
        }

        public event EventHandler FocusLeave;

        /// <summary>
        /// Does nothing unless editing is enabled and in progress.
        /// </summary>
        private void textEdit1_Leave(object sender, EventArgs e)
        {
            if (!_EditEnable)
                return;

            if (!Editing)
                return;
            if (!upsideDownFlag)
            {
             EndEditing();
                if (FocusLeave != null)
                    FocusLeave(sender, e);
            }
            else
            {
                textEdit1.Focus();
            }
            
        }

        /// <summary>
        /// Restores both controls to oldValue without changing Editing.
        /// </summary>
        public void Resume()
        {
            this.Text = oldValue;
        }


        public delegate void ManualSpreadDel(decimal  spread);
        public event ManualSpreadDel ManualSpread;
        public override Font Font
        {
            get { return  labelControl1.Font; }
            set {
                labelControl1.Font = value;
                // Size derives from the font height with integer division, e.g. a height of 18
                // gives 18*10/6+2 = 32.
                this.Width = this.Height=value.Height*10/6+2;
            }
        }

         public override string  Text
        {
            get { return labelControl1.Text; }
            set {
                labelControl1.Text = value;
                textEdit1.Text = value;
            }
        }

        public override Color ForeColor
        {
            get
            {
                return Color.Black;
            }
            set
            {
                labelControl1.ForeColor = value;
            }
        }

        /// <summary>
        /// Starts editing only when EditEnable is true; any exception is written to the console and
        /// swallowed.
        /// </summary>
        public void labelControl1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (!_EditEnable)
                    return;
               BeginEditing();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
    }
}
