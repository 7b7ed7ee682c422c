namespace Brivalin.Plugin.Quariro.Rk.RiskManager.ForecastRate
{
    partial class InsertRatio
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InsertRatio));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.seReuter = new DevExpress.XtraEditors.SpinEdit();
            this.seIxridex = new DevExpress.XtraEditors.SpinEdit();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.sbOk = new DevExpress.XtraEditors.SimpleButton();
            this.sbCancel = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seReuter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seIxridex.Properties)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.labelControl1, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelControl2, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.labelControl3, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelControl4, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.seReuter, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.seIxridex, 2, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // seReuter
            // 
            resources.ApplyResources(this.seReuter, "seReuter");
            this.seReuter.Name = "seReuter";
            this.seReuter.Properties.AutoHeight = ((bool)(resources.GetObject("seReuter.Properties.AutoHeight")));
            this.seReuter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seReuter.Properties.IsFloatValue = false;
            this.seReuter.Properties.Mask.EditMask = resources.GetString("seReuter.Properties.Mask.EditMask");
            this.seReuter.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("seReuter.Properties.Mask.IgnoreMaskBlank")));
            this.seReuter.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("seReuter.Properties.Mask.MaskType")));
            this.seReuter.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("seReuter.Properties.Mask.SaveLiteral")));
            this.seReuter.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("seReuter.Properties.Mask.ShowPlaceHolders")));
            this.seReuter.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.seReuter.Properties.NullValuePrompt = null;
            this.seReuter.EditValueChanged += new System.EventHandler(this.seReuter_EditValueChanged);
            // 
            // seIxridex
            // 
            resources.ApplyResources(this.seIxridex, "seIxridex");
            this.seIxridex.Name = "seIxridex";
            this.seIxridex.Properties.AutoHeight = ((bool)(resources.GetObject("seIxridex.Properties.AutoHeight")));
            this.seIxridex.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seIxridex.Properties.IsFloatValue = false;
            this.seIxridex.Properties.Mask.EditMask = resources.GetString("seIxridex.Properties.Mask.EditMask");
            this.seIxridex.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("seIxridex.Properties.Mask.IgnoreMaskBlank")));
            this.seIxridex.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("seIxridex.Properties.Mask.MaskType")));
            this.seIxridex.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("seIxridex.Properties.Mask.SaveLiteral")));
            this.seIxridex.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("seIxridex.Properties.Mask.ShowPlaceHolders")));
            this.seIxridex.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.seIxridex.Properties.NullValuePrompt = null;
            this.seIxridex.EditValueChanged += new System.EventHandler(this.seIxridex_EditValueChanged);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.sbOk, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.sbCancel, 2, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // sbOk
            // 
            resources.ApplyResources(this.sbOk, "sbOk");
            this.sbOk.Name = "sbOk";
            this.sbOk.Click += new System.EventHandler(this.sbOk_Click);
            // 
            // sbCancel
            // 
            resources.ApplyResources(this.sbCancel, "sbCancel");
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.Click += new System.EventHandler(this.sbCancel_Click);
            // 
            // InsertRatio
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "InsertRatio";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seReuter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seIxridex.Properties)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SimpleButton sbOk;
        private DevExpress.XtraEditors.SimpleButton sbCancel;
        private DevExpress.XtraEditors.SpinEdit seReuter;
        private DevExpress.XtraEditors.SpinEdit seIxridex;
    }
}
