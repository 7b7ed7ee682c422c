namespace Brivalin.YG.Plugin.Settlement.PostingAdj
{
    partial class PostingAdjUI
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PostingAdjUI));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtFeeAmount = new DevExpress.XtraEditors.TextEdit();
            this.moMemo = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.ckDeposit = new DevExpress.XtraEditors.CheckEdit();
            this.ckWithdraw = new DevExpress.XtraEditors.CheckEdit();
            this.llTradingDate = new DevExpress.XtraEditors.LabelControl();
            this.ckEAccouont = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.cbfeeType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.moMemo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckDeposit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckWithdraw.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckEAccouont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbfeeType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.btnSave, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl5, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelControl6, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.txtFeeAmount, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.moMemo, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.ckDeposit, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.ckWithdraw, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.llTradingDate, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.ckEAccouont, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cbfeeType, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelControl3, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelControl7, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl8, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxEdit1, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxEdit2, 1, 2);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // btnSave
            // 
            this.btnSave.AccessibleDescription = null;
            this.btnSave.AccessibleName = null;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btnSave.Appearance.BackColor")));
            this.btnSave.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("btnSave.Appearance.GradientMode")));
            this.btnSave.Appearance.Image = null;
            this.btnSave.Appearance.Options.UseBackColor = true;
            this.btnSave.BackgroundImage = null;
            this.btnSave.Image = global::Brivalin.YG.Plugin.Settlement.Properties.Resources.save;
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.AccessibleDescription = null;
            this.labelControl1.AccessibleName = null;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.tableLayoutPanel1.SetColumnSpan(this.labelControl1, 2);
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl5
            // 
            this.labelControl5.AccessibleDescription = null;
            this.labelControl5.AccessibleName = null;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl6
            // 
            this.labelControl6.AccessibleDescription = null;
            this.labelControl6.AccessibleName = null;
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // txtFeeAmount
            // 
            resources.ApplyResources(this.txtFeeAmount, "txtFeeAmount");
            this.txtFeeAmount.BackgroundImage = null;
            this.tableLayoutPanel1.SetColumnSpan(this.txtFeeAmount, 3);
            this.txtFeeAmount.EditValue = null;
            this.txtFeeAmount.Name = "txtFeeAmount";
            this.txtFeeAmount.Properties.AccessibleDescription = null;
            this.txtFeeAmount.Properties.AccessibleName = null;
            this.txtFeeAmount.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.txtFeeAmount.Properties.AutoHeight = ((bool)(resources.GetObject("txtFeeAmount.Properties.AutoHeight")));
            this.txtFeeAmount.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtFeeAmount.Properties.Mask.AutoComplete")));
            this.txtFeeAmount.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtFeeAmount.Properties.Mask.BeepOnError")));
            this.txtFeeAmount.Properties.Mask.EditMask = resources.GetString("txtFeeAmount.Properties.Mask.EditMask");
            this.txtFeeAmount.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtFeeAmount.Properties.Mask.IgnoreMaskBlank")));
            this.txtFeeAmount.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtFeeAmount.Properties.Mask.MaskType")));
            this.txtFeeAmount.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtFeeAmount.Properties.Mask.PlaceHolder")));
            this.txtFeeAmount.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtFeeAmount.Properties.Mask.SaveLiteral")));
            this.txtFeeAmount.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtFeeAmount.Properties.Mask.ShowPlaceHolders")));
            this.txtFeeAmount.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtFeeAmount.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtFeeAmount.Properties.NullValuePrompt = resources.GetString("txtFeeAmount.Properties.NullValuePrompt");
            this.txtFeeAmount.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtFeeAmount.Properties.NullValuePromptShowForEmptyValue")));
            this.txtFeeAmount.EditValueChanged += new System.EventHandler(this.txtFeeAmount_EditValueChanged);
            this.txtFeeAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFeeAmount_KeyPress);
            // 
            // moMemo
            // 
            resources.ApplyResources(this.moMemo, "moMemo");
            this.moMemo.BackgroundImage = null;
            this.tableLayoutPanel1.SetColumnSpan(this.moMemo, 4);
            this.moMemo.EditValue = null;
            this.moMemo.Name = "moMemo";
            this.moMemo.Properties.AccessibleDescription = null;
            this.moMemo.Properties.AccessibleName = null;
            this.moMemo.Properties.NullValuePrompt = resources.GetString("moMemo.Properties.NullValuePrompt");
            this.moMemo.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("moMemo.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl2
            // 
            this.labelControl2.AccessibleDescription = null;
            this.labelControl2.AccessibleName = null;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // ckDeposit
            // 
            resources.ApplyResources(this.ckDeposit, "ckDeposit");
            this.ckDeposit.BackgroundImage = null;
            this.ckDeposit.Name = "ckDeposit";
            this.ckDeposit.Properties.AccessibleDescription = null;
            this.ckDeposit.Properties.AccessibleName = null;
            this.ckDeposit.Properties.AutoHeight = ((bool)(resources.GetObject("ckDeposit.Properties.AutoHeight")));
            this.ckDeposit.Properties.Caption = resources.GetString("ckDeposit.Properties.Caption");
            this.ckDeposit.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.ckDeposit.Properties.DisplayValueChecked = resources.GetString("ckDeposit.Properties.DisplayValueChecked");
            this.ckDeposit.Properties.DisplayValueGrayed = resources.GetString("ckDeposit.Properties.DisplayValueGrayed");
            this.ckDeposit.Properties.DisplayValueUnchecked = resources.GetString("ckDeposit.Properties.DisplayValueUnchecked");
            this.ckDeposit.Properties.RadioGroupIndex = 1;
            // 
            // ckWithdraw
            // 
            resources.ApplyResources(this.ckWithdraw, "ckWithdraw");
            this.ckWithdraw.BackgroundImage = null;
            this.ckWithdraw.Name = "ckWithdraw";
            this.ckWithdraw.Properties.AccessibleDescription = null;
            this.ckWithdraw.Properties.AccessibleName = null;
            this.ckWithdraw.Properties.AutoHeight = ((bool)(resources.GetObject("ckWithdraw.Properties.AutoHeight")));
            this.ckWithdraw.Properties.Caption = resources.GetString("ckWithdraw.Properties.Caption");
            this.ckWithdraw.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.ckWithdraw.Properties.DisplayValueChecked = resources.GetString("ckWithdraw.Properties.DisplayValueChecked");
            this.ckWithdraw.Properties.DisplayValueGrayed = resources.GetString("ckWithdraw.Properties.DisplayValueGrayed");
            this.ckWithdraw.Properties.DisplayValueUnchecked = resources.GetString("ckWithdraw.Properties.DisplayValueUnchecked");
            this.ckWithdraw.Properties.RadioGroupIndex = 1;
            this.ckWithdraw.TabStop = false;
            // 
            // llTradingDate
            // 
            this.llTradingDate.AccessibleDescription = null;
            this.llTradingDate.AccessibleName = null;
            resources.ApplyResources(this.llTradingDate, "llTradingDate");
            this.tableLayoutPanel1.SetColumnSpan(this.llTradingDate, 2);
            this.llTradingDate.Name = "llTradingDate";
            // 
            // ckEAccouont
            // 
            resources.ApplyResources(this.ckEAccouont, "ckEAccouont");
            this.ckEAccouont.BackgroundImage = null;
            this.ckEAccouont.Name = "ckEAccouont";
            this.ckEAccouont.Properties.AccessibleDescription = null;
            this.ckEAccouont.Properties.AccessibleName = null;
            this.ckEAccouont.Properties.AutoHeight = ((bool)(resources.GetObject("ckEAccouont.Properties.AutoHeight")));
            this.ckEAccouont.Properties.Caption = resources.GetString("ckEAccouont.Properties.Caption");
            this.ckEAccouont.Properties.DisplayValueChecked = resources.GetString("ckEAccouont.Properties.DisplayValueChecked");
            this.ckEAccouont.Properties.DisplayValueGrayed = resources.GetString("ckEAccouont.Properties.DisplayValueGrayed");
            this.ckEAccouont.Properties.DisplayValueUnchecked = resources.GetString("ckEAccouont.Properties.DisplayValueUnchecked");
            this.ckEAccouont.TabStop = false;
            this.ckEAccouont.CheckedChanged += new System.EventHandler(this.ckEAccouont_CheckedChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.AccessibleDescription = null;
            this.labelControl4.AccessibleName = null;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // cbfeeType
            // 
            resources.ApplyResources(this.cbfeeType, "cbfeeType");
            this.cbfeeType.BackgroundImage = null;
            this.tableLayoutPanel1.SetColumnSpan(this.cbfeeType, 3);
            this.cbfeeType.EditValue = null;
            this.cbfeeType.Name = "cbfeeType";
            this.cbfeeType.Properties.AccessibleDescription = null;
            this.cbfeeType.Properties.AccessibleName = null;
            this.cbfeeType.Properties.AutoHeight = ((bool)(resources.GetObject("cbfeeType.Properties.AutoHeight")));
            this.cbfeeType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbfeeType.Properties.Buttons"))))});
            this.cbfeeType.Properties.NullValuePrompt = resources.GetString("cbfeeType.Properties.NullValuePrompt");
            this.cbfeeType.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cbfeeType.Properties.NullValuePromptShowForEmptyValue")));
            this.cbfeeType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // labelControl3
            // 
            this.labelControl3.AccessibleDescription = null;
            this.labelControl3.AccessibleName = null;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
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
            // comboBoxEdit1
            // 
            resources.ApplyResources(this.comboBoxEdit1, "comboBoxEdit1");
            this.comboBoxEdit1.BackgroundImage = null;
            this.tableLayoutPanel1.SetColumnSpan(this.comboBoxEdit1, 3);
            this.comboBoxEdit1.EditValue = null;
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.AccessibleDescription = null;
            this.comboBoxEdit1.Properties.AccessibleName = null;
            this.comboBoxEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit1.Properties.AutoHeight")));
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit1.Properties.Buttons"))))});
            this.comboBoxEdit1.Properties.NullValuePrompt = resources.GetString("comboBoxEdit1.Properties.NullValuePrompt");
            this.comboBoxEdit1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBoxEdit1.Properties.NullValuePromptShowForEmptyValue")));
            this.comboBoxEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // comboBoxEdit2
            // 
            resources.ApplyResources(this.comboBoxEdit2, "comboBoxEdit2");
            this.comboBoxEdit2.BackgroundImage = null;
            this.tableLayoutPanel1.SetColumnSpan(this.comboBoxEdit2, 3);
            this.comboBoxEdit2.EditValue = null;
            this.comboBoxEdit2.Name = "comboBoxEdit2";
            this.comboBoxEdit2.Properties.AccessibleDescription = null;
            this.comboBoxEdit2.Properties.AccessibleName = null;
            this.comboBoxEdit2.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit2.Properties.AutoHeight")));
            this.comboBoxEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit2.Properties.Buttons"))))});
            this.comboBoxEdit2.Properties.NullValuePrompt = resources.GetString("comboBoxEdit2.Properties.NullValuePrompt");
            this.comboBoxEdit2.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBoxEdit2.Properties.NullValuePromptShowForEmptyValue")));
            this.comboBoxEdit2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit2.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit2_SelectedIndexChanged);
            // 
            // PostingAdjUI
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = null;
            this.Name = "PostingAdjUI";
            this.Load += new System.EventHandler(this.PostingAdjUI_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.moMemo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckDeposit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckWithdraw.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckEAccouont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbfeeType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl llTradingDate;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.ComboBoxEdit cbfeeType;
        private DevExpress.XtraEditors.TextEdit txtFeeAmount;
        private DevExpress.XtraEditors.MemoEdit moMemo;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit ckDeposit;
        private DevExpress.XtraEditors.CheckEdit ckWithdraw;
        private DevExpress.XtraEditors.CheckEdit ckEAccouont;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit2;
    }
}
