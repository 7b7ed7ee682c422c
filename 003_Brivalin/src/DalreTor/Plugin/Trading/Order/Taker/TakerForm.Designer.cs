namespace Brivalin.DalreTor.Plugin.Trading.Order.Taker
{
    partial class TakerForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TakerForm));
            this.xtcTakerPanel = new DevExpress.XtraTab.XtraTabControl();
            ((System.ComponentModel.ISupportInitialize)(this.xtcTakerPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // xtcTakerPanel
            // 
            resources.ApplyResources(this.xtcTakerPanel, "xtcTakerPanel");
            this.xtcTakerPanel.Name = "xtcTakerPanel";
            this.xtcTakerPanel.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtcTakerPanel_SelectedPageChanged);
            this.xtcTakerPanel.CloseButtonClick += new System.EventHandler(this.xtcTakerPanel_CloseButtonClick);
            // 
            // TakerForm
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtcTakerPanel);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.Name = "TakerForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TakerForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.xtcTakerPanel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl xtcTakerPanel;
    }
}
