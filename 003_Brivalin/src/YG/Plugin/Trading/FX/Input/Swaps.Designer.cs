namespace Brivalin.YG.Plugin.Trading.FX.Input
{
    partial class Swaps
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Swaps));
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.inputAmount2 = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.inputAmount1 = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxDT1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.InputDate1 = new Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxDT2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.InputDate2 = new Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.inputAmount1Far = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.inputAmount2Far = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.checkEven = new DevExpress.XtraEditors.CheckEdit();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount1.Properties)).BeginInit();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDT1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputDate1)).BeginInit();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDT2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputDate2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount1Far.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount2Far.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEven.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AccessibleDescription = null;
            this.tableLayoutPanel4.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.BackgroundImage = null;
            this.tableLayoutPanel4.Controls.Add(this.inputAmount2, 5, 0);
            this.tableLayoutPanel4.Controls.Add(this.inputAmount1, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelControl13, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelControl7, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelControl8, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel6, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel7, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelControl10, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelControl12, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelControl11, 4, 1);
            this.tableLayoutPanel4.Controls.Add(this.inputAmount1Far, 3, 1);
            this.tableLayoutPanel4.Controls.Add(this.inputAmount2Far, 5, 1);
            this.tableLayoutPanel4.Controls.Add(this.checkEven, 6, 0);
            this.tableLayoutPanel4.Font = null;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // inputAmount2
            // 
            resources.ApplyResources(this.inputAmount2, "inputAmount2");
            this.inputAmount2.BackgroundImage = null;
            this.inputAmount2.EditValue = null;
            this.inputAmount2.EnterMoveNextControl = true;
            this.inputAmount2.Name = "inputAmount2";
            this.inputAmount2.Precision = ((uint)(2u));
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
            // inputAmount1
            // 
            resources.ApplyResources(this.inputAmount1, "inputAmount1");
            this.inputAmount1.BackgroundImage = null;
            this.inputAmount1.EditValue = null;
            this.inputAmount1.EnterMoveNextControl = true;
            this.inputAmount1.Name = "inputAmount1";
            this.inputAmount1.Precision = ((uint)(2u));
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
            this.tableLayoutPanel7.Controls.Add(this.comboBoxDT2, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.InputDate2, 1, 0);
            this.tableLayoutPanel7.Font = null;
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // comboBoxDT2
            // 
            resources.ApplyResources(this.comboBoxDT2, "comboBoxDT2");
            this.comboBoxDT2.BackgroundImage = null;
            this.comboBoxDT2.EditValue = null;
            this.comboBoxDT2.Name = "comboBoxDT2";
            this.comboBoxDT2.Properties.AccessibleDescription = null;
            this.comboBoxDT2.Properties.AccessibleName = null;
            this.comboBoxDT2.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxDT2.Properties.AutoHeight")));
            this.comboBoxDT2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxDT2.Properties.Buttons"))))});
            this.comboBoxDT2.Properties.NullValuePrompt = resources.GetString("comboBoxDT2.Properties.NullValuePrompt");
            this.comboBoxDT2.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBoxDT2.Properties.NullValuePromptShowForEmptyValue")));
            this.comboBoxDT2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxDT2.SelectedIndexChanged += new System.EventHandler(this.comboBoxDT2_SelectedIndexChanged);
            // 
            // InputDate2
            // 
            resources.ApplyResources(this.InputDate2, "InputDate2");
            this.InputDate2.BackgroundImage = null;
            this.InputDate2.Currency = "CNY";
            this.InputDate2.CurrentDate = new System.DateTime(2014, 1, 16, 0, 0, 0, 0);
            this.InputDate2.Name = "InputDate2";
            this.InputDate2.EditValueChanged += new System.EventHandler(this.InputDate2_EditValueChanged);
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
            // inputAmount1Far
            // 
            resources.ApplyResources(this.inputAmount1Far, "inputAmount1Far");
            this.inputAmount1Far.BackgroundImage = null;
            this.inputAmount1Far.EditValue = null;
            this.inputAmount1Far.EnterMoveNextControl = true;
            this.inputAmount1Far.Name = "inputAmount1Far";
            this.inputAmount1Far.Precision = ((uint)(2u));
            this.inputAmount1Far.Properties.AccessibleDescription = null;
            this.inputAmount1Far.Properties.AccessibleName = null;
            this.inputAmount1Far.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("inputAmount1Far.Properties.Appearance.Font")));
            this.inputAmount1Far.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("inputAmount1Far.Properties.Appearance.GradientMode")));
            this.inputAmount1Far.Properties.Appearance.Image = null;
            this.inputAmount1Far.Properties.Appearance.Options.UseFont = true;
            this.inputAmount1Far.Properties.Appearance.Options.UseTextOptions = true;
            this.inputAmount1Far.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.inputAmount1Far.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("inputAmount1Far.Properties.AppearanceFocused.Font")));
            this.inputAmount1Far.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("inputAmount1Far.Properties.AppearanceFocused.GradientMode")));
            this.inputAmount1Far.Properties.AppearanceFocused.Image = null;
            this.inputAmount1Far.Properties.AppearanceFocused.Options.UseFont = true;
            this.inputAmount1Far.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.inputAmount1Far.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.inputAmount1Far.Properties.AutoHeight = ((bool)(resources.GetObject("inputAmount1Far.Properties.AutoHeight")));
            this.inputAmount1Far.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("inputAmount1Far.Properties.Mask.AutoComplete")));
            this.inputAmount1Far.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("inputAmount1Far.Properties.Mask.BeepOnError")));
            this.inputAmount1Far.Properties.Mask.EditMask = resources.GetString("inputAmount1Far.Properties.Mask.EditMask");
            this.inputAmount1Far.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("inputAmount1Far.Properties.Mask.IgnoreMaskBlank")));
            this.inputAmount1Far.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("inputAmount1Far.Properties.Mask.MaskType")));
            this.inputAmount1Far.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("inputAmount1Far.Properties.Mask.PlaceHolder")));
            this.inputAmount1Far.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("inputAmount1Far.Properties.Mask.SaveLiteral")));
            this.inputAmount1Far.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("inputAmount1Far.Properties.Mask.ShowPlaceHolders")));
            this.inputAmount1Far.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("inputAmount1Far.Properties.Mask.UseMaskAsDisplayFormat")));
            this.inputAmount1Far.Properties.NullValuePrompt = resources.GetString("inputAmount1Far.Properties.NullValuePrompt");
            this.inputAmount1Far.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("inputAmount1Far.Properties.NullValuePromptShowForEmptyValue")));
            this.inputAmount1Far.ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.Decimal;
            this.inputAmount1Far.EditValueChanged += new System.EventHandler(this.inputAmount1Far_EditValueChanged);
            // 
            // inputAmount2Far
            // 
            resources.ApplyResources(this.inputAmount2Far, "inputAmount2Far");
            this.inputAmount2Far.BackgroundImage = null;
            this.inputAmount2Far.EditValue = null;
            this.inputAmount2Far.EnterMoveNextControl = true;
            this.inputAmount2Far.Name = "inputAmount2Far";
            this.inputAmount2Far.Precision = ((uint)(2u));
            this.inputAmount2Far.Properties.AccessibleDescription = null;
            this.inputAmount2Far.Properties.AccessibleName = null;
            this.inputAmount2Far.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("inputAmount2Far.Properties.Appearance.Font")));
            this.inputAmount2Far.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("inputAmount2Far.Properties.Appearance.GradientMode")));
            this.inputAmount2Far.Properties.Appearance.Image = null;
            this.inputAmount2Far.Properties.Appearance.Options.UseFont = true;
            this.inputAmount2Far.Properties.Appearance.Options.UseTextOptions = true;
            this.inputAmount2Far.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.inputAmount2Far.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("inputAmount2Far.Properties.AppearanceFocused.Font")));
            this.inputAmount2Far.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("inputAmount2Far.Properties.AppearanceFocused.GradientMode")));
            this.inputAmount2Far.Properties.AppearanceFocused.Image = null;
            this.inputAmount2Far.Properties.AppearanceFocused.Options.UseFont = true;
            this.inputAmount2Far.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.inputAmount2Far.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.inputAmount2Far.Properties.AutoHeight = ((bool)(resources.GetObject("inputAmount2Far.Properties.AutoHeight")));
            this.inputAmount2Far.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("inputAmount2Far.Properties.Mask.AutoComplete")));
            this.inputAmount2Far.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("inputAmount2Far.Properties.Mask.BeepOnError")));
            this.inputAmount2Far.Properties.Mask.EditMask = resources.GetString("inputAmount2Far.Properties.Mask.EditMask");
            this.inputAmount2Far.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("inputAmount2Far.Properties.Mask.IgnoreMaskBlank")));
            this.inputAmount2Far.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("inputAmount2Far.Properties.Mask.MaskType")));
            this.inputAmount2Far.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("inputAmount2Far.Properties.Mask.PlaceHolder")));
            this.inputAmount2Far.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("inputAmount2Far.Properties.Mask.SaveLiteral")));
            this.inputAmount2Far.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("inputAmount2Far.Properties.Mask.ShowPlaceHolders")));
            this.inputAmount2Far.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("inputAmount2Far.Properties.Mask.UseMaskAsDisplayFormat")));
            this.inputAmount2Far.Properties.NullValuePrompt = resources.GetString("inputAmount2Far.Properties.NullValuePrompt");
            this.inputAmount2Far.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("inputAmount2Far.Properties.NullValuePromptShowForEmptyValue")));
            this.inputAmount2Far.ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.Decimal;
            this.inputAmount2Far.EditValueChanged += new System.EventHandler(this.inputAmount2Far_EditValueChanged);
            // 
            // checkEven
            // 
            resources.ApplyResources(this.checkEven, "checkEven");
            this.checkEven.BackgroundImage = null;
            this.checkEven.Name = "checkEven";
            this.checkEven.Properties.AccessibleDescription = null;
            this.checkEven.Properties.AccessibleName = null;
            this.checkEven.Properties.AutoHeight = ((bool)(resources.GetObject("checkEven.Properties.AutoHeight")));
            this.checkEven.Properties.Caption = resources.GetString("checkEven.Properties.Caption");
            this.checkEven.Properties.DisplayValueChecked = resources.GetString("checkEven.Properties.DisplayValueChecked");
            this.checkEven.Properties.DisplayValueGrayed = resources.GetString("checkEven.Properties.DisplayValueGrayed");
            this.checkEven.Properties.DisplayValueUnchecked = resources.GetString("checkEven.Properties.DisplayValueUnchecked");
            this.checkEven.CheckedChanged += new System.EventHandler(this.checkEven_CheckedChanged);
            // 
            // Swaps
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.tableLayoutPanel4);
            this.Name = "Swaps";
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount1.Properties)).EndInit();
            this.tableLayoutPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDT1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputDate1)).EndInit();
            this.tableLayoutPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDT2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputDate2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount1Far.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount2Far.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEven.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputAmount2;
        private DevExpress.XtraEditors.CheckEdit checkEven;
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputAmount1;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxDT1;
        private Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx InputDate1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxDT2;
        private Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx InputDate2;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputAmount1Far;
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputAmount2Far;
    }
}
