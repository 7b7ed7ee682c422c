namespace Brivalin.YG.Plugin.DataManager.DiscrepancyGold
{
    partial class DiscrepancyGoldUI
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiscrepancyGoldUI));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.ckManual = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.ckDepositY = new DevExpress.XtraEditors.CheckEdit();
            this.ckDepositN = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.ckWithdrawY = new DevExpress.XtraEditors.CheckEdit();
            this.ckWithdrawN = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.teDepositStartTime = new DevExpress.XtraEditors.TimeEdit();
            this.teDepositEndTime = new DevExpress.XtraEditors.TimeEdit();
            this.teWithDrawStartTime = new DevExpress.XtraEditors.TimeEdit();
            this.teWithDrawEndTime = new DevExpress.XtraEditors.TimeEdit();
            this.ckDepositEndTimeNext = new DevExpress.XtraEditors.CheckEdit();
            this.ckWithDrawEndTimeNext = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.ckCustom = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.ckDeposit1 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.ckDeposit2 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.ckWithdraw1 = new DevExpress.XtraEditors.CheckEdit();
            this.ckWithdraw2 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.cbWithdrawCheckCCY = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.cbDepositCheckCCY = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckManual.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckDepositY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckDepositN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckWithdrawY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckWithdrawN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teDepositStartTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDepositEndTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teWithDrawStartTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teWithDrawEndTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckDepositEndTimeNext.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckWithDrawEndTimeNext.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckCustom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckDeposit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckDeposit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckWithdraw1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckWithdraw2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWithdrawCheckCCY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDepositCheckCCY.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnRefresh, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.ckManual, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.groupControl1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.groupControl2, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.btnSave, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ckCustom, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.groupControl3, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelControl10, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btnRefresh.Appearance.BackColor")));
            this.btnRefresh.Appearance.Options.UseBackColor = true;
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // ckManual
            // 
            resources.ApplyResources(this.ckManual, "ckManual");
            this.ckManual.Name = "ckManual";
            this.ckManual.Properties.Caption = resources.GetString("ckManual.Properties.Caption");
            this.ckManual.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
            this.ckManual.Properties.RadioGroupIndex = 1;
            this.ckManual.CheckedChanged += new System.EventHandler(this.ckManual_CheckedChanged);
            // 
            // groupControl1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupControl1, 3);
            this.groupControl1.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.labelControl2, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl3, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.ckDepositY, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.ckDepositN, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelControl5, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.ckWithdrawY, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.ckWithdrawN, 2, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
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
            // ckDepositY
            // 
            resources.ApplyResources(this.ckDepositY, "ckDepositY");
            this.ckDepositY.Name = "ckDepositY";
            this.ckDepositY.Properties.Caption = resources.GetString("ckDepositY.Properties.Caption");
            this.ckDepositY.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
            this.ckDepositY.Properties.RadioGroupIndex = 2;
            // 
            // ckDepositN
            // 
            resources.ApplyResources(this.ckDepositN, "ckDepositN");
            this.ckDepositN.Name = "ckDepositN";
            this.ckDepositN.Properties.Caption = resources.GetString("ckDepositN.Properties.Caption");
            this.ckDepositN.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
            this.ckDepositN.Properties.RadioGroupIndex = 2;
            this.ckDepositN.TabStop = false;
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // ckWithdrawY
            // 
            resources.ApplyResources(this.ckWithdrawY, "ckWithdrawY");
            this.ckWithdrawY.Name = "ckWithdrawY";
            this.ckWithdrawY.Properties.Caption = resources.GetString("ckWithdrawY.Properties.Caption");
            this.ckWithdrawY.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
            this.ckWithdrawY.Properties.RadioGroupIndex = 3;
            // 
            // ckWithdrawN
            // 
            resources.ApplyResources(this.ckWithdrawN, "ckWithdrawN");
            this.ckWithdrawN.Name = "ckWithdrawN";
            this.ckWithdrawN.Properties.Caption = resources.GetString("ckWithdrawN.Properties.Caption");
            this.ckWithdrawN.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
            this.ckWithdrawN.Properties.RadioGroupIndex = 3;
            this.ckWithdrawN.TabStop = false;
            // 
            // groupControl2
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupControl2, 3);
            this.groupControl2.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Name = "groupControl2";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.labelControl7, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelControl8, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelControl9, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.teDepositStartTime, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.teDepositEndTime, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.teWithDrawStartTime, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.teWithDrawEndTime, 3, 2);
            this.tableLayoutPanel3.Controls.Add(this.ckDepositEndTimeNext, 4, 1);
            this.tableLayoutPanel3.Controls.Add(this.ckWithDrawEndTimeNext, 4, 2);
            this.tableLayoutPanel3.Controls.Add(this.labelControl4, 5, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelControl6, 5, 2);
            this.tableLayoutPanel3.Controls.Add(this.labelControl11, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelControl12, 2, 2);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // teDepositStartTime
            // 
            resources.ApplyResources(this.teDepositStartTime, "teDepositStartTime");
            this.teDepositStartTime.Name = "teDepositStartTime";
            this.teDepositStartTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.teDepositStartTime.Properties.Mask.EditMask = resources.GetString("teDepositStartTime.Properties.Mask.EditMask");
            this.teDepositStartTime.EditValueChanged += new System.EventHandler(this.teDepositStartTime_EditValueChanged);
            // 
            // teDepositEndTime
            // 
            resources.ApplyResources(this.teDepositEndTime, "teDepositEndTime");
            this.teDepositEndTime.Name = "teDepositEndTime";
            this.teDepositEndTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.teDepositEndTime.Properties.Mask.EditMask = resources.GetString("teDepositEndTime.Properties.Mask.EditMask");
            this.teDepositEndTime.EditValueChanged += new System.EventHandler(this.teDepositEndTime_EditValueChanged);
            // 
            // teWithDrawStartTime
            // 
            resources.ApplyResources(this.teWithDrawStartTime, "teWithDrawStartTime");
            this.teWithDrawStartTime.Name = "teWithDrawStartTime";
            this.teWithDrawStartTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.teWithDrawStartTime.Properties.Mask.EditMask = resources.GetString("teWithDrawStartTime.Properties.Mask.EditMask");
            this.teWithDrawStartTime.EditValueChanged += new System.EventHandler(this.teWithDrawStartTime_EditValueChanged);
            // 
            // teWithDrawEndTime
            // 
            resources.ApplyResources(this.teWithDrawEndTime, "teWithDrawEndTime");
            this.teWithDrawEndTime.Name = "teWithDrawEndTime";
            this.teWithDrawEndTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.teWithDrawEndTime.Properties.Mask.EditMask = resources.GetString("teWithDrawEndTime.Properties.Mask.EditMask");
            this.teWithDrawEndTime.EditValueChanged += new System.EventHandler(this.teWithDrawEndTime_EditValueChanged);
            // 
            // ckDepositEndTimeNext
            // 
            resources.ApplyResources(this.ckDepositEndTimeNext, "ckDepositEndTimeNext");
            this.ckDepositEndTimeNext.Name = "ckDepositEndTimeNext";
            this.ckDepositEndTimeNext.Properties.Caption = resources.GetString("ckDepositEndTimeNext.Properties.Caption");
            this.ckDepositEndTimeNext.Properties.ReadOnly = true;
            // 
            // ckWithDrawEndTimeNext
            // 
            resources.ApplyResources(this.ckWithDrawEndTimeNext, "ckWithDrawEndTimeNext");
            this.ckWithDrawEndTimeNext.Name = "ckWithDrawEndTimeNext";
            this.ckWithDrawEndTimeNext.Properties.Caption = resources.GetString("ckWithDrawEndTimeNext.Properties.Caption");
            this.ckWithDrawEndTimeNext.Properties.ReadOnly = true;
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl4.Appearance.ForeColor")));
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl6.Appearance.ForeColor")));
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // labelControl12
            // 
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Name = "labelControl12";
            // 
            // btnSave
            // 
            this.btnSave.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btnSave.Appearance.BackColor")));
            this.btnSave.Appearance.Options.UseBackColor = true;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // ckCustom
            // 
            resources.ApplyResources(this.ckCustom, "ckCustom");
            this.ckCustom.Name = "ckCustom";
            this.ckCustom.Properties.Caption = resources.GetString("ckCustom.Properties.Caption");
            this.ckCustom.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
            this.ckCustom.Properties.RadioGroupIndex = 1;
            this.ckCustom.TabStop = false;
            this.ckCustom.CheckedChanged += new System.EventHandler(this.ckCustom_CheckedChanged);
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(this.groupControl3, "groupControl3");
            this.groupControl3.Name = "groupControl3";
            this.tableLayoutPanel1.SetRowSpan(this.groupControl3, 2);
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.ckDeposit1, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelControl13, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.ckDeposit2, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelControl14, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.ckWithdraw1, 1, 4);
            this.tableLayoutPanel4.Controls.Add(this.ckWithdraw2, 2, 4);
            this.tableLayoutPanel4.Controls.Add(this.labelControl15, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelControl16, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.labelControl17, 0, 5);
            this.tableLayoutPanel4.Controls.Add(this.cbWithdrawCheckCCY, 0, 6);
            this.tableLayoutPanel4.Controls.Add(this.cbDepositCheckCCY, 0, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // ckDeposit1
            // 
            resources.ApplyResources(this.ckDeposit1, "ckDeposit1");
            this.ckDeposit1.Name = "ckDeposit1";
            this.ckDeposit1.Properties.Caption = resources.GetString("ckDeposit1.Properties.Caption");
            this.ckDeposit1.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
            this.ckDeposit1.Properties.RadioGroupIndex = 4;
            this.ckDeposit1.CheckedChanged += new System.EventHandler(this.ckDeposit1_CheckedChanged);
            // 
            // labelControl13
            // 
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            // 
            // ckDeposit2
            // 
            resources.ApplyResources(this.ckDeposit2, "ckDeposit2");
            this.ckDeposit2.Name = "ckDeposit2";
            this.ckDeposit2.Properties.Caption = resources.GetString("ckDeposit2.Properties.Caption");
            this.ckDeposit2.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
            this.ckDeposit2.Properties.RadioGroupIndex = 4;
            this.ckDeposit2.TabStop = false;
            this.ckDeposit2.CheckedChanged += new System.EventHandler(this.ckDeposit2_CheckedChanged);
            // 
            // labelControl14
            // 
            resources.ApplyResources(this.labelControl14, "labelControl14");
            this.labelControl14.Name = "labelControl14";
            // 
            // ckWithdraw1
            // 
            resources.ApplyResources(this.ckWithdraw1, "ckWithdraw1");
            this.ckWithdraw1.Name = "ckWithdraw1";
            this.ckWithdraw1.Properties.Caption = resources.GetString("ckWithdraw1.Properties.Caption");
            this.ckWithdraw1.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
            this.ckWithdraw1.Properties.RadioGroupIndex = 5;
            this.ckWithdraw1.CheckedChanged += new System.EventHandler(this.ckWithdraw1_CheckedChanged);
            // 
            // ckWithdraw2
            // 
            resources.ApplyResources(this.ckWithdraw2, "ckWithdraw2");
            this.ckWithdraw2.Name = "ckWithdraw2";
            this.ckWithdraw2.Properties.Caption = resources.GetString("ckWithdraw2.Properties.Caption");
            this.ckWithdraw2.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
            this.ckWithdraw2.Properties.RadioGroupIndex = 5;
            this.ckWithdraw2.TabStop = false;
            this.ckWithdraw2.CheckedChanged += new System.EventHandler(this.ckWithdraw2_CheckedChanged);
            // 
            // labelControl15
            // 
            resources.ApplyResources(this.labelControl15, "labelControl15");
            this.labelControl15.Name = "labelControl15";
            // 
            // labelControl16
            // 
            resources.ApplyResources(this.labelControl16, "labelControl16");
            this.labelControl16.Name = "labelControl16";
            // 
            // labelControl17
            // 
            resources.ApplyResources(this.labelControl17, "labelControl17");
            this.labelControl17.Name = "labelControl17";
            // 
            // cbWithdrawCheckCCY
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.cbWithdrawCheckCCY, 3);
            resources.ApplyResources(this.cbWithdrawCheckCCY, "cbWithdrawCheckCCY");
            this.cbWithdrawCheckCCY.Name = "cbWithdrawCheckCCY";
            this.cbWithdrawCheckCCY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbWithdrawCheckCCY.Properties.Buttons"))))});
            this.cbWithdrawCheckCCY.Properties.SelectAllItemCaption = resources.GetString("cbWithdrawCheckCCY.Properties.SelectAllItemCaption");
            this.cbWithdrawCheckCCY.Popup += new System.EventHandler(this.cbDepositCheckCCY_Popup);
            // 
            // cbDepositCheckCCY
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.cbDepositCheckCCY, 3);
            resources.ApplyResources(this.cbDepositCheckCCY, "cbDepositCheckCCY");
            this.cbDepositCheckCCY.Name = "cbDepositCheckCCY";
            this.cbDepositCheckCCY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbDepositCheckCCY.Properties.Buttons"))))});
            this.cbDepositCheckCCY.Properties.SelectAllItemCaption = resources.GetString("cbDepositCheckCCY.Properties.SelectAllItemCaption");
            this.cbDepositCheckCCY.Popup += new System.EventHandler(this.cbDepositCheckCCY_Popup);
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.tableLayoutPanel1.SetColumnSpan(this.labelControl10, 4);
            this.labelControl10.Name = "labelControl10";
            // 
            // DiscrepancyGoldUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "DiscrepancyGoldUI";
            this.Load += new System.EventHandler(this.DiscrepancyGoldUI_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckManual.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckDepositY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckDepositN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckWithdrawY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckWithdrawN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teDepositStartTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDepositEndTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teWithDrawStartTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teWithDrawEndTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckDepositEndTimeNext.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckWithDrawEndTimeNext.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckCustom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckDeposit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckDeposit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckWithdraw1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckWithdraw2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWithdrawCheckCCY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDepositCheckCCY.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckEdit ckManual;
        private DevExpress.XtraEditors.CheckEdit ckCustom;
        private DevExpress.XtraEditors.CheckEdit ckDepositY;
        private DevExpress.XtraEditors.CheckEdit ckDepositN;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.CheckEdit ckWithdrawY;
        private DevExpress.XtraEditors.CheckEdit ckWithdrawN;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.CheckEdit ckDepositEndTimeNext;
        private DevExpress.XtraEditors.TimeEdit teDepositStartTime;
        private DevExpress.XtraEditors.TimeEdit teDepositEndTime;
        private DevExpress.XtraEditors.TimeEdit teWithDrawStartTime;
        private DevExpress.XtraEditors.TimeEdit teWithDrawEndTime;
        private DevExpress.XtraEditors.CheckEdit ckWithDrawEndTimeNext;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.CheckEdit ckDeposit1;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.CheckEdit ckDeposit2;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.CheckEdit ckWithdraw1;
        private DevExpress.XtraEditors.CheckEdit ckWithdraw2;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cbWithdrawCheckCCY;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cbDepositCheckCCY;
        private DevExpress.XtraEditors.LabelControl labelControl10;
    }
}
