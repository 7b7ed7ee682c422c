/*
 * A borderless, non-resizable window that shows only a marquee progress bar, centred on the screen
 * and hidden until a caller shows it. The component layout is built in InitializeComponent. When
 * the bar's edit value changes, its animation speed is set to 150, and Dispose also disposes the
 * component container when it exists.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Brivalin.Plugin.Quariro.Utilities.DataInterface
{
    public class ProgressBarControl : XtraForm
    {
        /// <summary>
        /// 进度条
        /// </summary>
        private MarqueeProgressBarControl marqueeProgressBarControl1;
        private IContainer components = null;

        public ProgressBarControl()
        {
            InitializeComponent();
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.FormBorderStyle = FormBorderStyle.None;
            this.BackColor = Color.WhiteSmoke;
            this.StartPosition = FormStartPosition.CenterScreen;
            // Keeps the form hidden after construction, so showing it is left to the caller.
            this.Hide();
        }

        private void marqueeProgressBarControl1_EditValueChanged(object sender, System.EventArgs e)
        {
            // The speed is assigned again on every value change, so each update keeps the same
            // animation speed.
            marqueeProgressBarControl1.Properties.MarqueeAnimationSpeed = 150;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // marqueeProgressBarControl1
            // 
            this.marqueeProgressBarControl1.EditValue = 0;
            this.marqueeProgressBarControl1.Location = new System.Drawing.Point(30, 12);
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            this.marqueeProgressBarControl1.Size = new System.Drawing.Size(174, 25);
            this.marqueeProgressBarControl1.TabIndex = 0;
            this.marqueeProgressBarControl1.EditValueChanged += new System.EventHandler(this.marqueeProgressBarControl1_EditValueChanged);
            // 
            // ProgressBarControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(249, 60);
            this.Controls.Add(this.marqueeProgressBarControl1);
            this.Name = "ProgressBarControl";
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
