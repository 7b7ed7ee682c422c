/*
 * Shows a label next to a borderless combo box on a rounded, theme-coloured background. The
 * constructor subscribes to the global theme-change event and applies the current theme right
 * away. Painting and the combo's back colour follow the theme. Every selection change is passed to
 * subscribers of comboBoxClick.
 */
using Brivalin.Frame.Utils;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Brivalin.YG.Plugin.Trading.Crossing.Utils
{
    public partial class PicTureCom : DevExpress.XtraEditors.XtraUserControl
    {
        public PicTureCom()
        {
            InitializeComponent();
            ThemeAndMainColor.ThemeChanged += ThemeAndMainColor_ThemeChanged;
            // Unsubscribing on dispose stops the static event from holding this control and
            // calling setColor on it after it is gone.
            this.Disposed += (s, e) => ThemeAndMainColor.ThemeChanged -= ThemeAndMainColor_ThemeChanged;
            // Called directly with nulls so the current theme takes effect without waiting for a
            // change; the handler ignores both arguments.
            ThemeAndMainColor_ThemeChanged(null, null);
        }

        private void ThemeAndMainColor_ThemeChanged(object sender, Frame.Utils.StyleEventArgs e)
        {
            setColor();
        }

        /// <summary>
        /// Runs the parameterless constructor first, so theme wiring is in place before the items
        /// are loaded. Setting SelectedIndex to 0 selects the first item while comboBoxClick still
        /// has no subscribers.
        /// </summary>
        public PicTureCom(string lableName, List<string> list) : this()
        {
            this.labelControl1.Text = lableName;
            this.comboBoxEdit1.Properties.Items.Clear();
            this.comboBoxEdit1.Properties.Items.AddRange(list);
            this.comboBoxEdit1.SelectedIndex = 0;
        }

        void setColor()
        {
            // When called from a non-UI thread, the call is marshalled back onto the control's
            // thread with Invoke.
            if (this.InvokeRequired)
            {
                Ats.Foundation.Utils.Simple sim = new Ats.Foundation.Utils.Simple(setColor);
                this.Invoke(sim);
            }
            else
            {

                // A theme name other than black or white leaves the current back colour unchanged.
                switch (ThemeAndMainColor.Theme.ToLower())
                {
                    case "black":
                        this.comboBoxEdit1.BackColor = ColorTranslator.FromHtml("#1F1F1F");
                        break;
                    case "white":
                        this.comboBoxEdit1.BackColor = ColorTranslator.FromHtml("#E4E4E4");
                        break;
                    default:
                        break;
                }
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            switch (Frame.Utils.ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    // Only the invalidated clip area is filled, and the end colour is ignored
                    // because gradient is false.
                    DrawFilletUtil.Draw(e.ClipRectangle, e.Graphics, 8, false, ColorTranslator.FromHtml("#1F1F1F"), Color.FromArgb(8, 39, 57));
                    break;
                case "white":
                    DrawFilletUtil.Draw(e.ClipRectangle, e.Graphics, 8, false, ColorTranslator.FromHtml("#E4E4E4"), Color.FromArgb(8, 39, 57));
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Can be called from any thread; the label text is always set on the UI thread.
        /// </summary>
        public void setLable(string name)
        {
            if (this.InvokeRequired)
            {
                Ats.Foundation.Utils.SimpleStr sim = new Ats.Foundation.Utils.SimpleStr(setLable);
                this.Invoke(sim, name);
            }
            else
            {
                this.labelControl1.Text = name;
            }
        }

        public event Action<object, EventArgs> comboBoxClick;

        private void comboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Passes the combo box as sender, so handlers can read its selected item.
            this.comboBoxClick?.Invoke(sender, e);
        }
    }
}
