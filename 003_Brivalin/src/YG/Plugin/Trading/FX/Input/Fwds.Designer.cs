namespace Brivalin.YG.Plugin.Trading.FX.Input
{
    partial class Fwds
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fwds));
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.inputAmount2 = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.inputAmount1 = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxDT1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.InputDate1 = new Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount1.Properties)).BeginInit();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDT1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputDate1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.inputAmount2, 5, 0);
            this.tableLayoutPanel4.Controls.Add(this.inputAmount1, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelControl13, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelControl7, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel6, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelControl10, 2, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // inputAmount2
            // 
            resources.ApplyResources(this.inputAmount2, "inputAmount2");
            this.inputAmount2.EnterMoveNextControl = true;
            this.inputAmount2.Name = "inputAmount2";
            this.inputAmount2.Precision = ((uint)(2u));
            this.inputAmount2.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("inputAmount2.Properties.Appearance.Font")));
            this.inputAmount2.Properties.Appearance.Options.UseFont = true;
            this.inputAmount2.Properties.Appearance.Options.UseTextOptions = true;
            this.inputAmount2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.inputAmount2.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("inputAmount2.Properties.AppearanceFocused.Font")));
            this.inputAmount2.Properties.AppearanceFocused.Options.UseFont = true;
            this.inputAmount2.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.inputAmount2.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.inputAmount2.Properties.AutoHeight = ((bool)(resources.GetObject("inputAmount2.Properties.AutoHeight")));
            this.inputAmount2.Properties.Mask.EditMask = resources.GetString("inputAmount2.Properties.Mask.EditMask");
            this.inputAmount2.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("inputAmount2.Properties.Mask.MaskType")));
            this.inputAmount2.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly)));
            this.inputAmount2.ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.价格输入框;
            this.inputAmount2.EditValueChanged += new System.EventHandler(this.inputAmount2_EditValueChanged);
            // 
            // inputAmount1
            // 
            resources.ApplyResources(this.inputAmount1, "inputAmount1");
            this.inputAmount1.EnterMoveNextControl = true;
            this.inputAmount1.Name = "inputAmount1";
            this.inputAmount1.Precision = ((uint)(2u));
            this.inputAmount1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("inputAmount1.Properties.Appearance.Font")));
            this.inputAmount1.Properties.Appearance.Options.UseFont = true;
            this.inputAmount1.Properties.Appearance.Options.UseTextOptions = true;
            this.inputAmount1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.inputAmount1.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("inputAmount1.Properties.AppearanceFocused.Font")));
            this.inputAmount1.Properties.AppearanceFocused.Options.UseFont = true;
            this.inputAmount1.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.inputAmount1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.inputAmount1.Properties.AutoHeight = ((bool)(resources.GetObject("inputAmount1.Properties.AutoHeight")));
            this.inputAmount1.Properties.Mask.EditMask = resources.GetString("inputAmount1.Properties.Mask.EditMask");
            this.inputAmount1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("inputAmount1.Properties.Mask.MaskType")));
            this.inputAmount1.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly)));
            this.inputAmount1.ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.价格输入框;
            this.inputAmount1.EditValueChanged += new System.EventHandler(this.inputAmount1_EditValueChanged);
            // 
            // labelControl13
            // 
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.comboBoxDT1, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.InputDate1, 1, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // comboBoxDT1
            // 
            resources.ApplyResources(this.comboBoxDT1, "comboBoxDT1");
            this.comboBoxDT1.Name = "comboBoxDT1";
            this.comboBoxDT1.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxDT1.Properties.AutoHeight")));
            this.comboBoxDT1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxDT1.Properties.Buttons"))))});
            this.comboBoxDT1.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)(((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly))));
            this.comboBoxDT1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxDT1.SelectedIndexChanged += new System.EventHandler(this.comboBoxDT1_SelectedIndexChanged);
            // 
            // InputDate1
            // 
            resources.ApplyResources(this.InputDate1, "InputDate1");
            this.InputDate1.Currency = "CNY";
            this.InputDate1.CurrentDate = new System.DateTime(2014, 1, 16, 0, 0, 0, 0);
            this.InputDate1.Name = "InputDate1";
            this.InputDate1.EditValueChanged += new System.EventHandler(this.InputDate1_EditValueChanged);
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // Fwds
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel4);
            this.Name = "Fwds";
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAmount1.Properties)).EndInit();
            this.tableLayoutPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDT1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputDate1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputAmount2;
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox inputAmount1;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxDT1;
        private Brivalin.Quariro.Utils.UI.Inputbox.MdtInputDateEx InputDate1;
        private DevExpress.XtraEditors.LabelControl labelControl10;

    }
}
