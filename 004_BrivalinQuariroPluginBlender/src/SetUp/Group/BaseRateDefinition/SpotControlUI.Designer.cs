namespace Brivalin.Quariro.Plugin.Blender.SetUp.Group.BaseRateDefinition
{
    partial class SpotControlUI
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

        private void InitializeComponent()
        {
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.modelDisplay1 = new ModelDisplay();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.modelDisplay1);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(703, 412);
            this.splitContainerControl1.SplitterPosition = 206;
            this.splitContainerControl1.TabIndex = 1;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // modelDisplay1
            // 
            this.modelDisplay1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.modelDisplay1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.modelDisplay1.Location = new System.Drawing.Point(0, 0);
            this.modelDisplay1.Name = "modelDisplay1";
            this.modelDisplay1.Scnlist = null;
            this.modelDisplay1.Size = new System.Drawing.Size(703, 206);
            this.modelDisplay1.TabIndex = 0;
            // 
            // SpotControlUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl1);
            this.Name = "SpotControlUI";
            this.Size = new System.Drawing.Size(703, 412);
            this.Load += new System.EventHandler(this.SpotControlUI_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private ModelDisplay modelDisplay1;
    }
}
