/*
 * Shows withdrawal screens by embedding a borderless Withdrawalfrom that fills this plugin panel
 * once the panel loads. The service must be assigned before Load fires, because it is copied into
 * the child form at that point.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brivalin.YG.Plugin.Trading.InOutMoney
{
    /// <summary>
    /// 资金管理
    /// </summary>
    public class WithdrawalGUI : Brivalin.Plugin.Imp.IPluginDevImpl
    {

        /// <summary>
        /// 接口
        /// </summary>
        public IInOutBLLService IInOutBLLService { get; set; }

        private IContainer components = null;

        public WithdrawalGUI()
        {
            this.InitializeComponent();

            this.Load += WithdrawalGUI_Load;
        }

        private void WithdrawalGUI_Load(object sender, EventArgs e)
        {
            var frm = new Withdrawalfrom();
            frm.IInOutBLLService = this.IInOutBLLService;
            frm.Dock = DockStyle.Fill;
            // A Form must stop being top-level before it is added to another control's Controls
            // collection, or WinForms rejects it.
            frm.TopLevel = false;
            frm.Parent = this;
            frm.FormBorderStyle = FormBorderStyle.None;
            this.Controls.Add(frm);
            frm.Show();
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates components, so it stays null here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "WithdrawalGUI";
            this.Size = new Size(754, 518);
            this.ResumeLayout(false);
        }
    }
}
