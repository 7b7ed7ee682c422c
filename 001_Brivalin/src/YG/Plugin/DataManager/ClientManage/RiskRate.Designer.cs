namespace Brivalin.YG.Plugin.DataManager.ClientManage
{
    partial class RiskRate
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RiskRate));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lbAccount = new DevExpress.XtraEditors.LabelControl();
            this.lbClientName = new DevExpress.XtraEditors.LabelControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.spWarn = new DevExpress.XtraEditors.SpinEdit();
            this.lbPer = new DevExpress.XtraEditors.LabelControl();
            this.lbWarn = new DevExpress.XtraEditors.LabelControl();
            this.ckWarn = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.spClose = new DevExpress.XtraEditors.SpinEdit();
            this.lbClose = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.ckClose = new DevExpress.XtraEditors.CheckEdit();
            this.btOK = new DevExpress.XtraEditors.SimpleButton();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spWarn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckWarn.Properties)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spClose.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckClose.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.AccessibleDescription = null;
            this.labelControl1.AccessibleName = null;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            this.labelControl2.AccessibleDescription = null;
            this.labelControl2.AccessibleName = null;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // lbAccount
            // 
            this.lbAccount.AccessibleDescription = null;
            this.lbAccount.AccessibleName = null;
            resources.ApplyResources(this.lbAccount, "lbAccount");
            this.lbAccount.Name = "lbAccount";
            // 
            // lbClientName
            // 
            this.lbClientName.AccessibleDescription = null;
            this.lbClientName.AccessibleName = null;
            resources.ApplyResources(this.lbClientName, "lbClientName");
            this.lbClientName.Name = "lbClientName";
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            this.groupBox1.Controls.Add(this.ckWarn);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AccessibleDescription = null;
            this.tableLayoutPanel2.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.BackgroundImage = null;
            this.tableLayoutPanel2.Controls.Add(this.labelControl3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.spWarn, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lbPer, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.lbWarn, 3, 0);
            this.tableLayoutPanel2.Font = null;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // labelControl3
            // 
            this.labelControl3.AccessibleDescription = null;
            this.labelControl3.AccessibleName = null;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // spWarn
            // 
            resources.ApplyResources(this.spWarn, "spWarn");
            this.spWarn.BackgroundImage = null;
            this.spWarn.Name = "spWarn";
            this.spWarn.Properties.AccessibleDescription = null;
            this.spWarn.Properties.AccessibleName = null;
            this.spWarn.Properties.AutoHeight = ((bool)(resources.GetObject("spWarn.Properties.AutoHeight")));
            this.spWarn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spWarn.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.spWarn.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spWarn.Properties.Mask.AutoComplete")));
            this.spWarn.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spWarn.Properties.Mask.BeepOnError")));
            this.spWarn.Properties.Mask.EditMask = resources.GetString("spWarn.Properties.Mask.EditMask");
            this.spWarn.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spWarn.Properties.Mask.IgnoreMaskBlank")));
            this.spWarn.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spWarn.Properties.Mask.MaskType")));
            this.spWarn.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spWarn.Properties.Mask.PlaceHolder")));
            this.spWarn.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spWarn.Properties.Mask.SaveLiteral")));
            this.spWarn.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spWarn.Properties.Mask.ShowPlaceHolders")));
            this.spWarn.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spWarn.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spWarn.Properties.MaxLength = 7;
            this.spWarn.Properties.NullValuePrompt = resources.GetString("spWarn.Properties.NullValuePrompt");
            this.spWarn.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spWarn.Properties.NullValuePromptShowForEmptyValue")));
            this.spWarn.Properties.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.SpinEdit_EditValueChanging);
            // 
            // lbPer
            // 
            this.lbPer.AccessibleDescription = null;
            this.lbPer.AccessibleName = null;
            resources.ApplyResources(this.lbPer, "lbPer");
            this.lbPer.Name = "lbPer";
            // 
            // lbWarn
            // 
            this.lbWarn.AccessibleDescription = null;
            this.lbWarn.AccessibleName = null;
            resources.ApplyResources(this.lbWarn, "lbWarn");
            this.lbWarn.Appearance.DisabledImage = null;
            this.lbWarn.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lbWarn.Appearance.ForeColor")));
            this.lbWarn.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lbWarn.Appearance.GradientMode")));
            this.lbWarn.Appearance.HoverImage = null;
            this.lbWarn.Appearance.Image = null;
            this.lbWarn.Appearance.PressedImage = null;
            this.lbWarn.Name = "lbWarn";
            // 
            // ckWarn
            // 
            resources.ApplyResources(this.ckWarn, "ckWarn");
            this.ckWarn.BackgroundImage = null;
            this.ckWarn.Name = "ckWarn";
            this.ckWarn.Properties.AccessibleDescription = null;
            this.ckWarn.Properties.AccessibleName = null;
            this.ckWarn.Properties.AutoHeight = ((bool)(resources.GetObject("ckWarn.Properties.AutoHeight")));
            this.ckWarn.Properties.Caption = resources.GetString("ckWarn.Properties.Caption");
            this.ckWarn.Properties.DisplayValueChecked = resources.GetString("ckWarn.Properties.DisplayValueChecked");
            this.ckWarn.Properties.DisplayValueGrayed = resources.GetString("ckWarn.Properties.DisplayValueGrayed");
            this.ckWarn.Properties.DisplayValueUnchecked = resources.GetString("ckWarn.Properties.DisplayValueUnchecked");
            this.ckWarn.Tag = "Warn";
            this.ckWarn.CheckedChanged += new System.EventHandler(this.ckEdit_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.tableLayoutPanel3);
            this.groupBox2.Controls.Add(this.ckClose);
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AccessibleDescription = null;
            this.tableLayoutPanel3.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.BackgroundImage = null;
            this.tableLayoutPanel3.Controls.Add(this.labelControl7, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.spClose, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.lbClose, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelControl6, 2, 0);
            this.tableLayoutPanel3.Font = null;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // labelControl7
            // 
            this.labelControl7.AccessibleDescription = null;
            this.labelControl7.AccessibleName = null;
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // spClose
            // 
            resources.ApplyResources(this.spClose, "spClose");
            this.spClose.BackgroundImage = null;
            this.spClose.Name = "spClose";
            this.spClose.Properties.AccessibleDescription = null;
            this.spClose.Properties.AccessibleName = null;
            this.spClose.Properties.AutoHeight = ((bool)(resources.GetObject("spClose.Properties.AutoHeight")));
            this.spClose.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spClose.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.spClose.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spClose.Properties.Mask.AutoComplete")));
            this.spClose.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spClose.Properties.Mask.BeepOnError")));
            this.spClose.Properties.Mask.EditMask = resources.GetString("spClose.Properties.Mask.EditMask");
            this.spClose.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spClose.Properties.Mask.IgnoreMaskBlank")));
            this.spClose.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spClose.Properties.Mask.MaskType")));
            this.spClose.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spClose.Properties.Mask.PlaceHolder")));
            this.spClose.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spClose.Properties.Mask.SaveLiteral")));
            this.spClose.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spClose.Properties.Mask.ShowPlaceHolders")));
            this.spClose.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spClose.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spClose.Properties.MaxLength = 7;
            this.spClose.Properties.NullValuePrompt = resources.GetString("spClose.Properties.NullValuePrompt");
            this.spClose.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spClose.Properties.NullValuePromptShowForEmptyValue")));
            this.spClose.Properties.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.SpinEdit_EditValueChanging);
            // 
            // lbClose
            // 
            this.lbClose.AccessibleDescription = null;
            this.lbClose.AccessibleName = null;
            resources.ApplyResources(this.lbClose, "lbClose");
            this.lbClose.Appearance.DisabledImage = null;
            this.lbClose.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lbClose.Appearance.ForeColor")));
            this.lbClose.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lbClose.Appearance.GradientMode")));
            this.lbClose.Appearance.HoverImage = null;
            this.lbClose.Appearance.Image = null;
            this.lbClose.Appearance.PressedImage = null;
            this.lbClose.Name = "lbClose";
            // 
            // labelControl6
            // 
            this.labelControl6.AccessibleDescription = null;
            this.labelControl6.AccessibleName = null;
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // ckClose
            // 
            resources.ApplyResources(this.ckClose, "ckClose");
            this.ckClose.BackgroundImage = null;
            this.ckClose.Name = "ckClose";
            this.ckClose.Properties.AccessibleDescription = null;
            this.ckClose.Properties.AccessibleName = null;
            this.ckClose.Properties.AutoHeight = ((bool)(resources.GetObject("ckClose.Properties.AutoHeight")));
            this.ckClose.Properties.Caption = resources.GetString("ckClose.Properties.Caption");
            this.ckClose.Properties.DisplayValueChecked = resources.GetString("ckClose.Properties.DisplayValueChecked");
            this.ckClose.Properties.DisplayValueGrayed = resources.GetString("ckClose.Properties.DisplayValueGrayed");
            this.ckClose.Properties.DisplayValueUnchecked = resources.GetString("ckClose.Properties.DisplayValueUnchecked");
            this.ckClose.Tag = "Close";
            this.ckClose.CheckedChanged += new System.EventHandler(this.ckEdit_CheckedChanged);
            // 
            // btOK
            // 
            this.btOK.AccessibleDescription = null;
            this.btOK.AccessibleName = null;
            resources.ApplyResources(this.btOK, "btOK");
            this.btOK.BackgroundImage = null;
            this.btOK.Name = "btOK";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.AccessibleDescription = null;
            this.btCancel.AccessibleName = null;
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.BackgroundImage = null;
            this.btCancel.Name = "btCancel";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbAccount, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbClientName, 1, 1);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // RiskRate
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RiskRate";
            this.Load += new System.EventHandler(this.RiskRate_Load);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spWarn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckWarn.Properties)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spClose.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckClose.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lbAccount;
        private DevExpress.XtraEditors.LabelControl lbClientName;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lbPer;
        private DevExpress.XtraEditors.SpinEdit spWarn;
        private DevExpress.XtraEditors.LabelControl lbWarn;
        private DevExpress.XtraEditors.CheckEdit ckWarn;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.CheckEdit ckClose;
        private DevExpress.XtraEditors.LabelControl lbClose;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.SpinEdit spClose;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.SimpleButton btOK;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
    }
}
