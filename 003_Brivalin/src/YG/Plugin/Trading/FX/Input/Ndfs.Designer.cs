namespace Brivalin.YG.Plugin.Trading.FX.Input
{
    partial class Ndfs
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ndfs));
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxDT1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.InputDate1 = new Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxEdit3 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.mdtInputDateEx1 = new Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.inputAmount1 = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.inputAmount2 = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.comboBoxCCY = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDT1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputDate1)).BeginInit();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxCCY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AccessibleDescription = null;
            this.tableLayoutPanel4.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.BackgroundImage = null;
            this.tableLayoutPanel4.Controls.Add(this.labelControl13, 4, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelControl7, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelControl8, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel6, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel7, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelControl10, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelControl12, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelControl11, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.inputAmount1, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.inputAmount2, 5, 0);
            this.tableLayoutPanel4.Controls.Add(this.comboBoxCCY, 5, 1);
            this.tableLayoutPanel4.Controls.Add(this.comboBoxEdit1, 3, 1);
            this.tableLayoutPanel4.Font = null;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // labelControl13
            // 
            this.labelControl13.AccessibleDescription = null;
            this.labelControl13.AccessibleName = null;
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            // 
            // labelControl7
            // 
            this.labelControl7.AccessibleDescription = null;
            this.labelControl7.AccessibleName = null;
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl8
            // 
            this.labelControl8.AccessibleDescription = null;
            this.labelControl8.AccessibleName = null;
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.AccessibleDescription = null;
            this.tableLayoutPanel6.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.BackgroundImage = null;
            this.tableLayoutPanel6.Controls.Add(this.comboBoxDT1, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.InputDate1, 1, 0);
            this.tableLayoutPanel6.Font = null;
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // comboBoxDT1
            // 
            resources.ApplyResources(this.comboBoxDT1, "comboBoxDT1");
            this.comboBoxDT1.BackgroundImage = null;
            this.comboBoxDT1.EditValue = null;
            this.comboBoxDT1.Name = "comboBoxDT1";
            this.comboBoxDT1.Properties.AccessibleDescription = null;
            this.comboBoxDT1.Properties.AccessibleName = null;
            this.comboBoxDT1.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxDT1.Properties.AutoHeight")));
            this.comboBoxDT1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxDT1.Properties.Buttons"))))});
            this.comboBoxDT1.Properties.NullValuePrompt = resources.GetString("comboBoxDT1.Properties.NullValuePrompt");
            this.comboBoxDT1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBoxDT1.Properties.NullValuePromptShowForEmptyValue")));
            this.comboBoxDT1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxDT1.SelectedIndexChanged += new System.EventHandler(this.comboBoxDT1_SelectedIndexChanged);
            // 
            // InputDate1
            // 
            resources.ApplyResources(this.InputDate1, "InputDate1");
            this.InputDate1.BackgroundImage = null;
            this.InputDate1.Currency = "CNY";
            this.InputDate1.CurrentDate = new System.DateTime(2014, 1, 16, 0, 0, 0, 0);
            this.InputDate1.Name = "InputDate1";
            this.InputDate1.EditValueChanged += new System.EventHandler(this.InputDate1_EditValueChanged);
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.AccessibleDescription = null;
            this.tableLayoutPanel7.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.BackgroundImage = null;
            this.tableLayoutPanel7.Controls.Add(this.comboBoxEdit3, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.mdtInputDateEx1, 1, 0);
            this.tableLayoutPanel7.Font = null;
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // comboBoxEdit3
            // 
            resources.ApplyResources(this.comboBoxEdit3, "comboBoxEdit3");
            this.comboBoxEdit3.BackgroundImage = null;
            this.comboBoxEdit3.EditValue = null;
            this.comboBoxEdit3.Name = "comboBoxEdit3";
            this.comboBoxEdit3.Properties.AccessibleDescription = null;
            this.comboBoxEdit3.Properties.AccessibleName = null;
            this.comboBoxEdit3.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit3.Properties.AutoHeight")));
            this.comboBoxEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit3.Properties.Buttons"))))});
            this.comboBoxEdit3.Properties.NullValuePrompt = resources.GetString("comboBoxEdit3.Properties.NullValuePrompt");
            this.comboBoxEdit3.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBoxEdit3.Properties.NullValuePromptShowForEmptyValue")));
            this.comboBoxEdit3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit3.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit3_SelectedIndexChanged);
            // 
            // mdtInputDateEx1
            // 
            resources.ApplyResources(this.mdtInputDateEx1, "mdtInputDateEx1");
            this.mdtInputDateEx1.BackgroundImage = null;
            this.mdtInputDateEx1.Currency = "CNY";
            this.mdtInputDateEx1.CurrentDate = new System.DateTime(2014, 1, 16, 0, 0, 0, 0);
            this.mdtInputDateEx1.Name = "mdtInputDateEx1";
            this.mdtInputDateEx1.EditValueChanged += new System.EventHandler(this.mdtInputDateEx1_EditValueChanged);
            // 
            // labelControl10
            // 
            this.labelControl10.AccessibleDescription = null;
            this.labelControl10.AccessibleName = null;
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // labelControl12
            // 
            this.labelControl12.AccessibleDescription = null;
            this.labelControl12.AccessibleName = null;
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Name = "labelControl12";
            // 
            // labelControl11
            // 
            this.labelControl11.AccessibleDescription = null;
            this.labelControl11.AccessibleName = null;
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // inputAmount1
            // 
            resources.ApplyResources(this.inputAmount1, "inputAmount1");
            this.inputAmount1.BackgroundImage = null;
            this.inputAmount1.EditValue = null;
            this.inputAmount1.EnterMoveNextControl = true;
            this.inputAmount1.Name = "inputAmount1";
            this.inputAmount1.Precision = 2u;
            this.inputAmount1.Properties.AccessibleDescription = null;
            this.inputAmount1.Properties.AccessibleName = null;
            this.inputAmount1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("inputAmount1.Properties.Appearance.Font")));
            this.inputAmount1.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("inputAmount1.Properties.Appearance.GradientMode")));
            this.inputAmount1.Properties.Appearance.Image = null;
            this.inputAmount1.Properties.Appearance.Options.UseFont = true;
            this.inputAmount1.Properties.Appearance.Options.UseTextOptions = true;
            this.inputAmount1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.inputAmount1.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("inputAmount1.Properties.AppearanceFocused.Font")));
            this.inputAmount1.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("inputAmount1.Properties.AppearanceFocused.GradientMode")));
            this.inputAmount1.Properties.AppearanceFocused.Image = null;
            this.inputAmount1.Properties.AppearanceFocused.Options.UseFont = true;
            this.inputAmount1.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.inputAmount1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.inputAmount1.Properties.AutoHeight = ((bool)(resources.GetObject("inputAmount1.Properties.AutoHeight")));
            this.inputAmount1.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("inputAmount1.Properties.Mask.AutoComplete")));
            this.inputAmount1.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("inputAmount1.Properties.Mask.BeepOnError")));
            this.inputAmount1.Properties.Mask.EditMask = resources.GetString("inputAmount1.Properties.Mask.EditMask");
            this.inputAmount1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("inputAmount1.Properties.Mask.IgnoreMaskBlank")));
            this.inputAmount1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("inputAmount1.Properties.Mask.MaskType")));
            this.inputAmount1.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("inputAmount1.Properties.Mask.PlaceHolder")));
            this.inputAmount1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("inputAmount1.Properties.Mask.SaveLiteral")));
            this.inputAmount1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("inputAmount1.Properties.Mask.ShowPlaceHolders")));
            this.inputAmount1.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("inputAmount1.Properties.Mask.UseMaskAsDisplayFormat")));
            this.inputAmount1.Properties.NullValuePrompt = resources.GetString("inputAmount1.Properties.NullValuePrompt");
            this.inputAmount1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("inputAmount1.Properties.NullValuePromptShowForEmptyValue")));
            this.inputAmount1.ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.Decimal;
            this.inputAmount1.EditValueChanged += new System.EventHandler(this.inputAmount1_EditValueChanged);
            // 
            // inputAmount2
            // 
            resources.ApplyResources(this.inputAmount2, "inputAmount2");
            this.inputAmount2.BackgroundImage = null;
            this.inputAmount2.EditValue = null;
            this.inputAmount2.EnterMoveNextControl = true;
            this.inputAmount2.Name = "inputAmount2";
            this.inputAmount2.Precision = 2u;
            this.inputAmount2.Properties.AccessibleDescription = null;
            this.inputAmount2.Properties.AccessibleName = null;
            this.inputAmount2.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("inputAmount2.Properties.Appearance.Font")));
            this.inputAmount2.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("inputAmount2.Properties.Appearance.GradientMode")));
            this.inputAmount2.Properties.Appearance.Image = null;
            this.inputAmount2.Properties.Appearance.Options.UseFont = true;
            this.inputAmount2.Properties.Appearance.Options.UseTextOptions = true;
            this.inputAmount2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.inputAmount2.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("inputAmount2.Properties.AppearanceFocused.Font")));
            this.inputAmount2.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("inputAmount2.Properties.AppearanceFocused.GradientMode")));
            this.inputAmount2.Properties.AppearanceFocused.Image = null;
            this.inputAmount2.Properties.AppearanceFocused.Options.UseFont = true;
            this.inputAmount2.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.inputAmount2.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.inputAmount2.Properties.AutoHeight = ((bool)(resources.GetObject("inputAmount2.Properties.AutoHeight")));
            this.inputAmount2.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("inputAmount2.Properties.Mask.AutoComplete")));
            this.inputAmount2.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("inputAmount2.Properties.Mask.BeepOnError")));
            this.inputAmount2.Properties.Mask.EditMask = resources.GetString("inputAmount2.Properties.Mask.EditMask");
            this.inputAmount2.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("inputAmount2.Properties.Mask.IgnoreMaskBlank")));
            this.inputAmount2.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("inputAmount2.Properties.Mask.MaskType")));
            this.inputAmount2.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("inputAmount2.Properties.Mask.PlaceHolder")));
            this.inputAmount2.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("inputAmount2.Properties.Mask.SaveLiteral")));
            this.inputAmount2.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("inputAmount2.Properties.Mask.ShowPlaceHolders")));
            this.inputAmount2.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("inputAmount2.Properties.Mask.UseMaskAsDisplayFormat")));
            this.inputAmount2.Properties.NullValuePrompt = resources.GetString("inputAmount2.Properties.NullValuePrompt");
            this.inputAmount2.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("inputAmount2.Properties.NullValuePromptShowForEmptyValue")));
            this.inputAmount2.ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.Decimal;
            this.inputAmount2.EditValueChanged += new System.EventHandler(this.inputAmount2_EditValueChanged);
            // 
            // comboBoxCCY
            // 
            resources.ApplyResources(this.comboBoxCCY, "comboBoxCCY");
            this.comboBoxCCY.BackgroundImage = null;
            this.comboBoxCCY.EditValue = null;
            this.comboBoxCCY.Name = "comboBoxCCY";
            this.comboBoxCCY.Properties.AccessibleDescription = null;
            this.comboBoxCCY.Properties.AccessibleName = null;
            this.comboBoxCCY.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxCCY.Properties.AutoHeight")));
            this.comboBoxCCY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxCCY.Properties.Buttons"))))});
            this.comboBoxCCY.Properties.NullValuePrompt = resources.GetString("comboBoxCCY.Properties.NullValuePrompt");
            this.comboBoxCCY.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBoxCCY.Properties.NullValuePromptShowForEmptyValue")));
            this.comboBoxCCY.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxCCY.SelectedIndexChanged += new System.EventHandler(this.comboBoxCCY_SelectedIndexChanged);
            // 
            // comboBoxEdit1
            // 
            resources.ApplyResources(this.comboBoxEdit1, "comboBoxEdit1");
            this.comboBoxEdit1.BackgroundImage = null;
            this.comboBoxEdit1.EditValue = null;
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.AccessibleDescription = null;
            this.comboBoxEdit1.Properties.AccessibleName = null;
            this.comboBoxEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit1.Properties.AutoHeight")));
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit1.Properties.Buttons"))))});
            this.comboBoxEdit1.Properties.NullValuePrompt = resources.GetString("comboBoxEdit1.Properties.NullValuePrompt");
            this.comboBoxEdit1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBoxEdit1.Properties.NullValuePromptShowForEmptyValue")));
            this.comboBoxEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit1.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit1_SelectedIndexChanged);
            // 
            // Ndfs
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.tableLayoutPanel4);
            this.Name = "Ndfs";
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDT1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputDate1)).EndInit();
            this.tableLayoutPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdtInputDateEx1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxCCY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxDT1;
        private Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx InputDate1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit3;
        private Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx mdtInputDateEx1;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputAmount1;
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputAmount2;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxCCY;
    }
}
