namespace Brivalin.DalreTor.Plugin.Trading.FX.ComControl
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing;
    using DevExpress.XtraEditors;
    
    public class BtClose : SimpleButton
    {
        private IContainer components = null;

        public BtClose()
        {
            this.InitializeComponent();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(91, 122, 172);
            this.Appearance.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
            this.Appearance.ForeColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.Name = "btClose";
            this.Size = new System.Drawing.Size(88, 32);
            this.TabIndex = 1;
            this.Text = "Close";
        }
    }
}
