namespace Brivalin.YG.Plugin.DataManager.MemFlowFeeManager
{
    partial class ClientFlowFeeManagerGUI
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientFlowFeeManagerGUI));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.btdel = new DevExpress.XtraEditors.SimpleButton();
            this.btSave = new DevExpress.XtraEditors.SimpleButton();
            this.btReset = new DevExpress.XtraEditors.SimpleButton();
            this.btRe = new DevExpress.XtraEditors.SimpleButton();
            this.btEx = new DevExpress.XtraEditors.SimpleButton();
            this.pageControl1 = new Brivalin.UI.PageControl.PageControl();
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.CommissionTypeF2 = new DevExpress.XtraEditors.CheckEdit();
            this.CommissionTypeR2 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cbBank1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.CommissionTypeR1 = new DevExpress.XtraEditors.CheckEdit();
            this.CommissionTypeF1 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.cbBorderType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.spMaxCommission1 = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.spMinCommission1 = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.spCommissionValue1 = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.spCommissionValue2 = new DevExpress.XtraEditors.SpinEdit();
            this.spMinCommission2 = new DevExpress.XtraEditors.SpinEdit();
            this.spMaxCommission2 = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.cbCurrency = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcAccount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcBank = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCCY = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcBorderType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDCommissionType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDCommissionValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDMaxCommission = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDMinCommission = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcWCommissionType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcWCommissionValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcWMaxCommission = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcWMinCommission = new DevExpress.XtraGrid.Columns.GridColumn();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CommissionTypeF2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CommissionTypeR2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBank1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CommissionTypeR1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CommissionTypeF1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBorderType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spMaxCommission1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spMinCommission1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spCommissionValue1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spCommissionValue2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spMinCommission2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spMaxCommission2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCurrency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.SuspendLayout();
            // 
            // mnView
            // 
            this.mnView.AccessibleDescription = null;
            this.mnView.AccessibleName = null;
            resources.ApplyResources(this.mnView, "mnView");
            // 
            // mnTab
            // 
            this.mnTab.AccessibleDescription = null;
            this.mnTab.AccessibleName = null;
            resources.ApplyResources(this.mnTab, "mnTab");
            // 
            // mnEdit
            // 
            this.mnEdit.AccessibleDescription = null;
            this.mnEdit.AccessibleName = null;
            resources.ApplyResources(this.mnEdit, "mnEdit");
            // 
            // mnFile
            // 
            this.mnFile.AccessibleDescription = null;
            this.mnFile.AccessibleName = null;
            resources.ApplyResources(this.mnFile, "mnFile");
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gridControl1, 0, 2);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AccessibleDescription = null;
            this.tableLayoutPanel4.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.BackgroundImage = null;
            this.tableLayoutPanel4.Controls.Add(this.btdel, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.btSave, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.btReset, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.btRe, 5, 0);
            this.tableLayoutPanel4.Controls.Add(this.btEx, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.pageControl1, 7, 0);
            this.tableLayoutPanel4.Font = null;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // btdel
            // 
            this.btdel.AccessibleDescription = null;
            this.btdel.AccessibleName = null;
            resources.ApplyResources(this.btdel, "btdel");
            this.btdel.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btdel.Appearance.BackColor")));
            this.btdel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("btdel.Appearance.GradientMode")));
            this.btdel.Appearance.Image = null;
            this.btdel.Appearance.Options.UseBackColor = true;
            this.btdel.BackgroundImage = null;
            this.btdel.Name = "btdel";
            this.btdel.Click += new System.EventHandler(this.btdel_Click);
            // 
            // btSave
            // 
            this.btSave.AccessibleDescription = null;
            this.btSave.AccessibleName = null;
            resources.ApplyResources(this.btSave, "btSave");
            this.btSave.BackgroundImage = null;
            this.btSave.ImageIndex = 1;
            this.btSave.Name = "btSave";
            this.btSave.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btReset
            // 
            this.btReset.AccessibleDescription = null;
            this.btReset.AccessibleName = null;
            resources.ApplyResources(this.btReset, "btReset");
            this.btReset.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btReset.Appearance.BackColor")));
            this.btReset.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("btReset.Appearance.GradientMode")));
            this.btReset.Appearance.Image = null;
            this.btReset.Appearance.Options.UseBackColor = true;
            this.btReset.BackgroundImage = null;
            this.btReset.Name = "btReset";
            this.btReset.Click += new System.EventHandler(this.btReset_Click);
            // 
            // btRe
            // 
            this.btRe.AccessibleDescription = null;
            this.btRe.AccessibleName = null;
            resources.ApplyResources(this.btRe, "btRe");
            this.btRe.BackgroundImage = null;
            this.btRe.Name = "btRe";
            this.btRe.Click += new System.EventHandler(this.btRe_Click);
            // 
            // btEx
            // 
            this.btEx.AccessibleDescription = null;
            this.btEx.AccessibleName = null;
            resources.ApplyResources(this.btEx, "btEx");
            this.btEx.BackgroundImage = null;
            this.btEx.ImageIndex = 0;
            this.btEx.Name = "btEx";
            this.btEx.Click += new System.EventHandler(this.btEx_Click);
            // 
            // pageControl1
            // 
            this.pageControl1.AccessibleDescription = null;
            this.pageControl1.AccessibleName = null;
            resources.ApplyResources(this.pageControl1, "pageControl1");
            this.pageControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pageControl1.Appearance.BackColor")));
            this.pageControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("pageControl1.Appearance.GradientMode")));
            this.pageControl1.Appearance.Image = null;
            this.pageControl1.Appearance.Options.UseBackColor = true;
            this.pageControl1.BackgroundImage = null;
            this.pageControl1.BasePlugin = null;
            this.pageControl1.LinkStatus = Brivalin.Plugin.LinkStatus.Unlink;
            this.pageControl1.MenuVisible = true;
            this.pageControl1.Name = "pageControl1";
            this.pageControl1.Parameter = null;
            this.pageControl1.TitleVisible = false;
            this.pageControl1.ToolbarVisible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            this.groupBox1.Name = "groupBox1";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AccessibleDescription = null;
            this.tableLayoutPanel2.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.BackgroundImage = null;
            this.tableLayoutPanel2.Controls.Add(this.CommissionTypeF2, 6, 2);
            this.tableLayoutPanel2.Controls.Add(this.CommissionTypeR2, 5, 2);
            this.tableLayoutPanel2.Controls.Add(this.labelControl9, 4, 2);
            this.tableLayoutPanel2.Controls.Add(this.labelControl1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.cbBank1, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelControl2, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.CommissionTypeR1, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.CommissionTypeF1, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.labelControl6, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelControl7, 7, 1);
            this.tableLayoutPanel2.Controls.Add(this.cbBorderType, 8, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelControl4, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.spMaxCommission1, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.labelControl5, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.spMinCommission1, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.labelControl3, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.spCommissionValue1, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelControl8, 7, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelControl10, 4, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelControl11, 3, 3);
            this.tableLayoutPanel2.Controls.Add(this.spCommissionValue2, 5, 3);
            this.tableLayoutPanel2.Controls.Add(this.spMinCommission2, 5, 4);
            this.tableLayoutPanel2.Controls.Add(this.spMaxCommission2, 5, 5);
            this.tableLayoutPanel2.Controls.Add(this.labelControl12, 4, 4);
            this.tableLayoutPanel2.Controls.Add(this.labelControl13, 4, 5);
            this.tableLayoutPanel2.Controls.Add(this.labelControl14, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.cbCurrency, 5, 1);
            this.tableLayoutPanel2.Font = null;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // CommissionTypeF2
            // 
            resources.ApplyResources(this.CommissionTypeF2, "CommissionTypeF2");
            this.CommissionTypeF2.BackgroundImage = null;
            this.CommissionTypeF2.Name = "CommissionTypeF2";
            this.CommissionTypeF2.Properties.AccessibleDescription = null;
            this.CommissionTypeF2.Properties.AccessibleName = null;
            this.CommissionTypeF2.Properties.AutoHeight = ((bool)(resources.GetObject("CommissionTypeF2.Properties.AutoHeight")));
            this.CommissionTypeF2.Properties.Caption = resources.GetString("CommissionTypeF2.Properties.Caption");
            this.CommissionTypeF2.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((DevExpress.XtraEditors.Controls.CheckStyles.Radio | DevExpress.XtraEditors.Controls.CheckStyles.UncheckedShowRadio)));
            this.CommissionTypeF2.Properties.DisplayValueChecked = resources.GetString("CommissionTypeF2.Properties.DisplayValueChecked");
            this.CommissionTypeF2.Properties.DisplayValueGrayed = resources.GetString("CommissionTypeF2.Properties.DisplayValueGrayed");
            this.CommissionTypeF2.Properties.DisplayValueUnchecked = resources.GetString("CommissionTypeF2.Properties.DisplayValueUnchecked");
            this.CommissionTypeF2.Properties.RadioGroupIndex = 2;
            this.CommissionTypeF2.TabStop = false;
            this.CommissionTypeF2.CheckedChanged += new System.EventHandler(this.CommissionTypeF2_CheckedChanged);
            // 
            // CommissionTypeR2
            // 
            resources.ApplyResources(this.CommissionTypeR2, "CommissionTypeR2");
            this.CommissionTypeR2.BackgroundImage = null;
            this.CommissionTypeR2.Name = "CommissionTypeR2";
            this.CommissionTypeR2.Properties.AccessibleDescription = null;
            this.CommissionTypeR2.Properties.AccessibleName = null;
            this.CommissionTypeR2.Properties.AutoHeight = ((bool)(resources.GetObject("CommissionTypeR2.Properties.AutoHeight")));
            this.CommissionTypeR2.Properties.Caption = resources.GetString("CommissionTypeR2.Properties.Caption");
            this.CommissionTypeR2.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((DevExpress.XtraEditors.Controls.CheckStyles.Radio | DevExpress.XtraEditors.Controls.CheckStyles.UncheckedShowRadio)));
            this.CommissionTypeR2.Properties.DisplayValueChecked = resources.GetString("CommissionTypeR2.Properties.DisplayValueChecked");
            this.CommissionTypeR2.Properties.DisplayValueGrayed = resources.GetString("CommissionTypeR2.Properties.DisplayValueGrayed");
            this.CommissionTypeR2.Properties.DisplayValueUnchecked = resources.GetString("CommissionTypeR2.Properties.DisplayValueUnchecked");
            this.CommissionTypeR2.Properties.RadioGroupIndex = 2;
            this.CommissionTypeR2.CheckedChanged += new System.EventHandler(this.CommissionTypeR2_CheckedChanged);
            // 
            // labelControl9
            // 
            this.labelControl9.AccessibleDescription = null;
            this.labelControl9.AccessibleName = null;
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // labelControl1
            // 
            this.labelControl1.AccessibleDescription = null;
            this.labelControl1.AccessibleName = null;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // cbBank1
            // 
            resources.ApplyResources(this.cbBank1, "cbBank1");
            this.cbBank1.BackgroundImage = null;
            this.tableLayoutPanel2.SetColumnSpan(this.cbBank1, 2);
            this.cbBank1.EditValue = null;
            this.cbBank1.Name = "cbBank1";
            this.cbBank1.Properties.AccessibleDescription = null;
            this.cbBank1.Properties.AccessibleName = null;
            this.cbBank1.Properties.AutoHeight = ((bool)(resources.GetObject("cbBank1.Properties.AutoHeight")));
            this.cbBank1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbBank1.Properties.Buttons"))))});
            this.cbBank1.Properties.NullValuePrompt = resources.GetString("cbBank1.Properties.NullValuePrompt");
            this.cbBank1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cbBank1.Properties.NullValuePromptShowForEmptyValue")));
            this.cbBank1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl2
            // 
            this.labelControl2.AccessibleDescription = null;
            this.labelControl2.AccessibleName = null;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // CommissionTypeR1
            // 
            resources.ApplyResources(this.CommissionTypeR1, "CommissionTypeR1");
            this.CommissionTypeR1.BackgroundImage = null;
            this.CommissionTypeR1.Name = "CommissionTypeR1";
            this.CommissionTypeR1.Properties.AccessibleDescription = null;
            this.CommissionTypeR1.Properties.AccessibleName = null;
            this.CommissionTypeR1.Properties.AutoHeight = ((bool)(resources.GetObject("CommissionTypeR1.Properties.AutoHeight")));
            this.CommissionTypeR1.Properties.Caption = resources.GetString("CommissionTypeR1.Properties.Caption");
            this.CommissionTypeR1.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((DevExpress.XtraEditors.Controls.CheckStyles.Radio | DevExpress.XtraEditors.Controls.CheckStyles.UncheckedShowRadio)));
            this.CommissionTypeR1.Properties.DisplayValueChecked = resources.GetString("CommissionTypeR1.Properties.DisplayValueChecked");
            this.CommissionTypeR1.Properties.DisplayValueGrayed = resources.GetString("CommissionTypeR1.Properties.DisplayValueGrayed");
            this.CommissionTypeR1.Properties.DisplayValueUnchecked = resources.GetString("CommissionTypeR1.Properties.DisplayValueUnchecked");
            this.CommissionTypeR1.Properties.RadioGroupIndex = 1;
            this.CommissionTypeR1.CheckedChanged += new System.EventHandler(this.CommissionType1_CheckedChanged);
            // 
            // CommissionTypeF1
            // 
            resources.ApplyResources(this.CommissionTypeF1, "CommissionTypeF1");
            this.CommissionTypeF1.BackgroundImage = null;
            this.CommissionTypeF1.Name = "CommissionTypeF1";
            this.CommissionTypeF1.Properties.AccessibleDescription = null;
            this.CommissionTypeF1.Properties.AccessibleName = null;
            this.CommissionTypeF1.Properties.AutoHeight = ((bool)(resources.GetObject("CommissionTypeF1.Properties.AutoHeight")));
            this.CommissionTypeF1.Properties.Caption = resources.GetString("CommissionTypeF1.Properties.Caption");
            this.CommissionTypeF1.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((DevExpress.XtraEditors.Controls.CheckStyles.Radio | DevExpress.XtraEditors.Controls.CheckStyles.UncheckedShowRadio)));
            this.CommissionTypeF1.Properties.DisplayValueChecked = resources.GetString("CommissionTypeF1.Properties.DisplayValueChecked");
            this.CommissionTypeF1.Properties.DisplayValueGrayed = resources.GetString("CommissionTypeF1.Properties.DisplayValueGrayed");
            this.CommissionTypeF1.Properties.DisplayValueUnchecked = resources.GetString("CommissionTypeF1.Properties.DisplayValueUnchecked");
            this.CommissionTypeF1.Properties.RadioGroupIndex = 1;
            this.CommissionTypeF1.TabStop = false;
            this.CommissionTypeF1.CheckedChanged += new System.EventHandler(this.CommissionType2_CheckedChanged);
            // 
            // labelControl6
            // 
            this.labelControl6.AccessibleDescription = null;
            this.labelControl6.AccessibleName = null;
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl7
            // 
            this.labelControl7.AccessibleDescription = null;
            this.labelControl7.AccessibleName = null;
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // cbBorderType
            // 
            resources.ApplyResources(this.cbBorderType, "cbBorderType");
            this.cbBorderType.BackgroundImage = null;
            this.cbBorderType.EditValue = null;
            this.cbBorderType.Name = "cbBorderType";
            this.cbBorderType.Properties.AccessibleDescription = null;
            this.cbBorderType.Properties.AccessibleName = null;
            this.cbBorderType.Properties.AutoHeight = ((bool)(resources.GetObject("cbBorderType.Properties.AutoHeight")));
            this.cbBorderType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbBorderType.Properties.Buttons"))))});
            this.cbBorderType.Properties.Items.AddRange(new object[] {
            resources.GetString("cbBorderType.Properties.Items"),
            resources.GetString("cbBorderType.Properties.Items1"),
            resources.GetString("cbBorderType.Properties.Items2")});
            this.cbBorderType.Properties.NullValuePrompt = resources.GetString("cbBorderType.Properties.NullValuePrompt");
            this.cbBorderType.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cbBorderType.Properties.NullValuePromptShowForEmptyValue")));
            this.cbBorderType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl4
            // 
            this.labelControl4.AccessibleDescription = null;
            this.labelControl4.AccessibleName = null;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // spMaxCommission1
            // 
            resources.ApplyResources(this.spMaxCommission1, "spMaxCommission1");
            this.spMaxCommission1.BackgroundImage = null;
            this.tableLayoutPanel2.SetColumnSpan(this.spMaxCommission1, 2);
            this.spMaxCommission1.Name = "spMaxCommission1";
            this.spMaxCommission1.Properties.AccessibleDescription = null;
            this.spMaxCommission1.Properties.AccessibleName = null;
            this.spMaxCommission1.Properties.AutoHeight = ((bool)(resources.GetObject("spMaxCommission1.Properties.AutoHeight")));
            this.spMaxCommission1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spMaxCommission1.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.spMaxCommission1.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spMaxCommission1.Properties.Mask.AutoComplete")));
            this.spMaxCommission1.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spMaxCommission1.Properties.Mask.BeepOnError")));
            this.spMaxCommission1.Properties.Mask.EditMask = resources.GetString("spMaxCommission1.Properties.Mask.EditMask");
            this.spMaxCommission1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spMaxCommission1.Properties.Mask.IgnoreMaskBlank")));
            this.spMaxCommission1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spMaxCommission1.Properties.Mask.MaskType")));
            this.spMaxCommission1.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spMaxCommission1.Properties.Mask.PlaceHolder")));
            this.spMaxCommission1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spMaxCommission1.Properties.Mask.SaveLiteral")));
            this.spMaxCommission1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spMaxCommission1.Properties.Mask.ShowPlaceHolders")));
            this.spMaxCommission1.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spMaxCommission1.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spMaxCommission1.Properties.MaxLength = 17;
            this.spMaxCommission1.Properties.MaxValue = new decimal(new int[] {
            1874919423,
            2328306,
            0,
            131072});
            this.spMaxCommission1.Properties.NullValuePrompt = resources.GetString("spMaxCommission1.Properties.NullValuePrompt");
            this.spMaxCommission1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spMaxCommission1.Properties.NullValuePromptShowForEmptyValue")));
            this.spMaxCommission1.EditValueChanged += new System.EventHandler(this.spEdit_EditValueChanged);
            this.spMaxCommission1.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.spMaxCommission1_CustomDisplayText);
            this.spMaxCommission1.Leave += new System.EventHandler(this.spMaxCommission1_Leave);
            // 
            // labelControl5
            // 
            this.labelControl5.AccessibleDescription = null;
            this.labelControl5.AccessibleName = null;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // spMinCommission1
            // 
            resources.ApplyResources(this.spMinCommission1, "spMinCommission1");
            this.spMinCommission1.BackgroundImage = null;
            this.tableLayoutPanel2.SetColumnSpan(this.spMinCommission1, 2);
            this.spMinCommission1.Name = "spMinCommission1";
            this.spMinCommission1.Properties.AccessibleDescription = null;
            this.spMinCommission1.Properties.AccessibleName = null;
            this.spMinCommission1.Properties.AutoHeight = ((bool)(resources.GetObject("spMinCommission1.Properties.AutoHeight")));
            this.spMinCommission1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spMinCommission1.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.spMinCommission1.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spMinCommission1.Properties.Mask.AutoComplete")));
            this.spMinCommission1.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spMinCommission1.Properties.Mask.BeepOnError")));
            this.spMinCommission1.Properties.Mask.EditMask = resources.GetString("spMinCommission1.Properties.Mask.EditMask");
            this.spMinCommission1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spMinCommission1.Properties.Mask.IgnoreMaskBlank")));
            this.spMinCommission1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spMinCommission1.Properties.Mask.MaskType")));
            this.spMinCommission1.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spMinCommission1.Properties.Mask.PlaceHolder")));
            this.spMinCommission1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spMinCommission1.Properties.Mask.SaveLiteral")));
            this.spMinCommission1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spMinCommission1.Properties.Mask.ShowPlaceHolders")));
            this.spMinCommission1.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spMinCommission1.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spMinCommission1.Properties.MaxLength = 17;
            this.spMinCommission1.Properties.MaxValue = new decimal(new int[] {
            1874919423,
            2328306,
            0,
            131072});
            this.spMinCommission1.Properties.NullValuePrompt = resources.GetString("spMinCommission1.Properties.NullValuePrompt");
            this.spMinCommission1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spMinCommission1.Properties.NullValuePromptShowForEmptyValue")));
            this.spMinCommission1.EditValueChanged += new System.EventHandler(this.spEdit_EditValueChanged);
            this.spMinCommission1.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.spMaxCommission1_CustomDisplayText);
            // 
            // labelControl3
            // 
            this.labelControl3.AccessibleDescription = null;
            this.labelControl3.AccessibleName = null;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // spCommissionValue1
            // 
            resources.ApplyResources(this.spCommissionValue1, "spCommissionValue1");
            this.spCommissionValue1.BackgroundImage = null;
            this.tableLayoutPanel2.SetColumnSpan(this.spCommissionValue1, 2);
            this.spCommissionValue1.Name = "spCommissionValue1";
            this.spCommissionValue1.Properties.AccessibleDescription = null;
            this.spCommissionValue1.Properties.AccessibleName = null;
            this.spCommissionValue1.Properties.AutoHeight = ((bool)(resources.GetObject("spCommissionValue1.Properties.AutoHeight")));
            this.spCommissionValue1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spCommissionValue1.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.spCommissionValue1.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spCommissionValue1.Properties.Mask.AutoComplete")));
            this.spCommissionValue1.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spCommissionValue1.Properties.Mask.BeepOnError")));
            this.spCommissionValue1.Properties.Mask.EditMask = resources.GetString("spCommissionValue1.Properties.Mask.EditMask");
            this.spCommissionValue1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spCommissionValue1.Properties.Mask.IgnoreMaskBlank")));
            this.spCommissionValue1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spCommissionValue1.Properties.Mask.MaskType")));
            this.spCommissionValue1.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spCommissionValue1.Properties.Mask.PlaceHolder")));
            this.spCommissionValue1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spCommissionValue1.Properties.Mask.SaveLiteral")));
            this.spCommissionValue1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spCommissionValue1.Properties.Mask.ShowPlaceHolders")));
            this.spCommissionValue1.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spCommissionValue1.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spCommissionValue1.Properties.MaxLength = 10;
            this.spCommissionValue1.Properties.MaxValue = new decimal(new int[] {
            999999999,
            0,
            0,
            131072});
            this.spCommissionValue1.Properties.NullValuePrompt = resources.GetString("spCommissionValue1.Properties.NullValuePrompt");
            this.spCommissionValue1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spCommissionValue1.Properties.NullValuePromptShowForEmptyValue")));
            this.spCommissionValue1.EditValueChanged += new System.EventHandler(this.spEdit_EditValueChanged);
            this.spCommissionValue1.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.spMaxCommission1_CustomDisplayText);
            // 
            // labelControl8
            // 
            this.labelControl8.AccessibleDescription = null;
            this.labelControl8.AccessibleName = null;
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // labelControl10
            // 
            this.labelControl10.AccessibleDescription = null;
            this.labelControl10.AccessibleName = null;
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // labelControl11
            // 
            this.labelControl11.AccessibleDescription = null;
            this.labelControl11.AccessibleName = null;
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // spCommissionValue2
            // 
            resources.ApplyResources(this.spCommissionValue2, "spCommissionValue2");
            this.spCommissionValue2.BackgroundImage = null;
            this.tableLayoutPanel2.SetColumnSpan(this.spCommissionValue2, 2);
            this.spCommissionValue2.Name = "spCommissionValue2";
            this.spCommissionValue2.Properties.AccessibleDescription = null;
            this.spCommissionValue2.Properties.AccessibleName = null;
            this.spCommissionValue2.Properties.AutoHeight = ((bool)(resources.GetObject("spCommissionValue2.Properties.AutoHeight")));
            this.spCommissionValue2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spCommissionValue2.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.spCommissionValue2.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spCommissionValue2.Properties.Mask.AutoComplete")));
            this.spCommissionValue2.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spCommissionValue2.Properties.Mask.BeepOnError")));
            this.spCommissionValue2.Properties.Mask.EditMask = resources.GetString("spCommissionValue2.Properties.Mask.EditMask");
            this.spCommissionValue2.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spCommissionValue2.Properties.Mask.IgnoreMaskBlank")));
            this.spCommissionValue2.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spCommissionValue2.Properties.Mask.MaskType")));
            this.spCommissionValue2.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spCommissionValue2.Properties.Mask.PlaceHolder")));
            this.spCommissionValue2.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spCommissionValue2.Properties.Mask.SaveLiteral")));
            this.spCommissionValue2.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spCommissionValue2.Properties.Mask.ShowPlaceHolders")));
            this.spCommissionValue2.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spCommissionValue2.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spCommissionValue2.Properties.MaxLength = 10;
            this.spCommissionValue2.Properties.MaxValue = new decimal(new int[] {
            999999999,
            0,
            0,
            131072});
            this.spCommissionValue2.Properties.NullValuePrompt = resources.GetString("spCommissionValue2.Properties.NullValuePrompt");
            this.spCommissionValue2.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spCommissionValue2.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // spMinCommission2
            // 
            resources.ApplyResources(this.spMinCommission2, "spMinCommission2");
            this.spMinCommission2.BackgroundImage = null;
            this.tableLayoutPanel2.SetColumnSpan(this.spMinCommission2, 2);
            this.spMinCommission2.Name = "spMinCommission2";
            this.spMinCommission2.Properties.AccessibleDescription = null;
            this.spMinCommission2.Properties.AccessibleName = null;
            this.spMinCommission2.Properties.AutoHeight = ((bool)(resources.GetObject("spMinCommission2.Properties.AutoHeight")));
            this.spMinCommission2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spMinCommission2.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.spMinCommission2.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spMinCommission2.Properties.Mask.AutoComplete")));
            this.spMinCommission2.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spMinCommission2.Properties.Mask.BeepOnError")));
            this.spMinCommission2.Properties.Mask.EditMask = resources.GetString("spMinCommission2.Properties.Mask.EditMask");
            this.spMinCommission2.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spMinCommission2.Properties.Mask.IgnoreMaskBlank")));
            this.spMinCommission2.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spMinCommission2.Properties.Mask.MaskType")));
            this.spMinCommission2.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spMinCommission2.Properties.Mask.PlaceHolder")));
            this.spMinCommission2.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spMinCommission2.Properties.Mask.SaveLiteral")));
            this.spMinCommission2.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spMinCommission2.Properties.Mask.ShowPlaceHolders")));
            this.spMinCommission2.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spMinCommission2.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spMinCommission2.Properties.MaxLength = 17;
            this.spMinCommission2.Properties.MaxValue = new decimal(new int[] {
            1874919423,
            2328306,
            0,
            131072});
            this.spMinCommission2.Properties.NullValuePrompt = resources.GetString("spMinCommission2.Properties.NullValuePrompt");
            this.spMinCommission2.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spMinCommission2.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // spMaxCommission2
            // 
            resources.ApplyResources(this.spMaxCommission2, "spMaxCommission2");
            this.spMaxCommission2.BackgroundImage = null;
            this.tableLayoutPanel2.SetColumnSpan(this.spMaxCommission2, 2);
            this.spMaxCommission2.Name = "spMaxCommission2";
            this.spMaxCommission2.Properties.AccessibleDescription = null;
            this.spMaxCommission2.Properties.AccessibleName = null;
            this.spMaxCommission2.Properties.AutoHeight = ((bool)(resources.GetObject("spMaxCommission2.Properties.AutoHeight")));
            this.spMaxCommission2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spMaxCommission2.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.spMaxCommission2.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spMaxCommission2.Properties.Mask.AutoComplete")));
            this.spMaxCommission2.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spMaxCommission2.Properties.Mask.BeepOnError")));
            this.spMaxCommission2.Properties.Mask.EditMask = resources.GetString("spMaxCommission2.Properties.Mask.EditMask");
            this.spMaxCommission2.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spMaxCommission2.Properties.Mask.IgnoreMaskBlank")));
            this.spMaxCommission2.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spMaxCommission2.Properties.Mask.MaskType")));
            this.spMaxCommission2.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spMaxCommission2.Properties.Mask.PlaceHolder")));
            this.spMaxCommission2.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spMaxCommission2.Properties.Mask.SaveLiteral")));
            this.spMaxCommission2.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spMaxCommission2.Properties.Mask.ShowPlaceHolders")));
            this.spMaxCommission2.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spMaxCommission2.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spMaxCommission2.Properties.MaxLength = 17;
            this.spMaxCommission2.Properties.MaxValue = new decimal(new int[] {
            1874919423,
            2328306,
            0,
            131072});
            this.spMaxCommission2.Properties.NullValuePrompt = resources.GetString("spMaxCommission2.Properties.NullValuePrompt");
            this.spMaxCommission2.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spMaxCommission2.Properties.NullValuePromptShowForEmptyValue")));
            this.spMaxCommission2.Leave += new System.EventHandler(this.spMaxCommission2_Leave);
            // 
            // labelControl12
            // 
            this.labelControl12.AccessibleDescription = null;
            this.labelControl12.AccessibleName = null;
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Name = "labelControl12";
            // 
            // labelControl13
            // 
            this.labelControl13.AccessibleDescription = null;
            this.labelControl13.AccessibleName = null;
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            // 
            // labelControl14
            // 
            this.labelControl14.AccessibleDescription = null;
            this.labelControl14.AccessibleName = null;
            resources.ApplyResources(this.labelControl14, "labelControl14");
            this.labelControl14.Name = "labelControl14";
            // 
            // cbCurrency
            // 
            resources.ApplyResources(this.cbCurrency, "cbCurrency");
            this.cbCurrency.BackgroundImage = null;
            this.tableLayoutPanel2.SetColumnSpan(this.cbCurrency, 2);
            this.cbCurrency.EditValue = null;
            this.cbCurrency.Name = "cbCurrency";
            this.cbCurrency.Properties.AccessibleDescription = null;
            this.cbCurrency.Properties.AccessibleName = null;
            this.cbCurrency.Properties.AutoHeight = ((bool)(resources.GetObject("cbCurrency.Properties.AutoHeight")));
            this.cbCurrency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbCurrency.Properties.Buttons"))))});
            this.cbCurrency.Properties.NullValuePrompt = resources.GetString("cbCurrency.Properties.NullValuePrompt");
            this.cbCurrency.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cbCurrency.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // gridControl1
            // 
            this.gridControl1.AccessibleDescription = null;
            this.gridControl1.AccessibleName = null;
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.BackgroundImage = null;
            // 
            // 
            // 
            this.gridControl1.EmbeddedNavigator.AccessibleDescription = null;
            this.gridControl1.EmbeddedNavigator.AccessibleName = null;
            this.gridControl1.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gridControl1.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gridControl1.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl1.EmbeddedNavigator.Anchor")));
            this.gridControl1.EmbeddedNavigator.BackgroundImage = null;
            this.gridControl1.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gridControl1.EmbeddedNavigator.BackgroundImageLayout")));
            this.gridControl1.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl1.EmbeddedNavigator.ImeMode")));
            this.gridControl1.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControl1.EmbeddedNavigator.TextLocation")));
            this.gridControl1.EmbeddedNavigator.ToolTip = resources.GetString("gridControl1.EmbeddedNavigator.ToolTip");
            this.gridControl1.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControl1.EmbeddedNavigator.ToolTipIconType")));
            this.gridControl1.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControl1.EmbeddedNavigator.ToolTipTitle");
            this.gridControl1.Font = null;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControl1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridControl1_MouseDoubleClick);
            // 
            // gridView1
            // 
            resources.ApplyResources(this.gridView1, "gridView1");
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcAccount,
            this.gcName,
            this.gcBank,
            this.gcCCY,
            this.gcBorderType,
            this.gcDCommissionType,
            this.gcDCommissionValue,
            this.gcDMaxCommission,
            this.gcDMinCommission,
            this.gcWCommissionType,
            this.gcWCommissionValue,
            this.gcWMaxCommission,
            this.gcWMinCommission});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView1_CustomDrawCell);
            // 
            // gcAccount
            // 
            this.gcAccount.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcAccount.AppearanceHeader.GradientMode")));
            this.gcAccount.AppearanceHeader.Image = null;
            this.gcAccount.AppearanceHeader.Options.UseTextOptions = true;
            this.gcAccount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcAccount, "gcAccount");
            this.gcAccount.FieldName = "Account";
            this.gcAccount.Name = "gcAccount";
            this.gcAccount.OptionsColumn.AllowEdit = false;
            this.gcAccount.OptionsColumn.AllowMove = false;
            this.gcAccount.OptionsColumn.AllowShowHide = false;
            this.gcAccount.OptionsFilter.AllowAutoFilter = false;
            this.gcAccount.OptionsFilter.AllowFilter = false;
            // 
            // gcName
            // 
            resources.ApplyResources(this.gcName, "gcName");
            this.gcName.FieldName = "Name";
            this.gcName.Name = "gcName";
            // 
            // gcBank
            // 
            this.gcBank.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcBank.AppearanceHeader.GradientMode")));
            this.gcBank.AppearanceHeader.Image = null;
            this.gcBank.AppearanceHeader.Options.UseTextOptions = true;
            this.gcBank.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcBank, "gcBank");
            this.gcBank.FieldName = "Bank";
            this.gcBank.Name = "gcBank";
            this.gcBank.OptionsColumn.AllowEdit = false;
            this.gcBank.OptionsColumn.AllowFocus = false;
            this.gcBank.OptionsColumn.AllowMove = false;
            this.gcBank.OptionsColumn.AllowShowHide = false;
            this.gcBank.OptionsFilter.AllowAutoFilter = false;
            this.gcBank.OptionsFilter.AllowFilter = false;
            // 
            // gcCCY
            // 
            this.gcCCY.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcCCY.AppearanceHeader.GradientMode")));
            this.gcCCY.AppearanceHeader.Image = null;
            this.gcCCY.AppearanceHeader.Options.UseTextOptions = true;
            this.gcCCY.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcCCY, "gcCCY");
            this.gcCCY.FieldName = "Ccy";
            this.gcCCY.Name = "gcCCY";
            this.gcCCY.OptionsColumn.AllowEdit = false;
            this.gcCCY.OptionsColumn.AllowMove = false;
            this.gcCCY.OptionsColumn.AllowShowHide = false;
            this.gcCCY.OptionsFilter.AllowAutoFilter = false;
            this.gcCCY.OptionsFilter.AllowFilter = false;
            // 
            // gcBorderType
            // 
            this.gcBorderType.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcBorderType.AppearanceHeader.GradientMode")));
            this.gcBorderType.AppearanceHeader.Image = null;
            this.gcBorderType.AppearanceHeader.Options.UseTextOptions = true;
            this.gcBorderType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcBorderType, "gcBorderType");
            this.gcBorderType.FieldName = "BorderType";
            this.gcBorderType.Name = "gcBorderType";
            this.gcBorderType.OptionsColumn.AllowEdit = false;
            this.gcBorderType.OptionsColumn.AllowMove = false;
            this.gcBorderType.OptionsColumn.AllowShowHide = false;
            this.gcBorderType.OptionsFilter.AllowAutoFilter = false;
            this.gcBorderType.OptionsFilter.AllowFilter = false;
            // 
            // gcDCommissionType
            // 
            this.gcDCommissionType.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcDCommissionType.AppearanceHeader.GradientMode")));
            this.gcDCommissionType.AppearanceHeader.Image = null;
            this.gcDCommissionType.AppearanceHeader.Options.UseTextOptions = true;
            this.gcDCommissionType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcDCommissionType, "gcDCommissionType");
            this.gcDCommissionType.FieldName = "DCommissionType";
            this.gcDCommissionType.Name = "gcDCommissionType";
            this.gcDCommissionType.OptionsColumn.AllowEdit = false;
            this.gcDCommissionType.OptionsColumn.AllowMove = false;
            this.gcDCommissionType.OptionsColumn.AllowShowHide = false;
            this.gcDCommissionType.OptionsFilter.AllowAutoFilter = false;
            this.gcDCommissionType.OptionsFilter.AllowFilter = false;
            // 
            // gcDCommissionValue
            // 
            this.gcDCommissionValue.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcDCommissionValue.AppearanceHeader.GradientMode")));
            this.gcDCommissionValue.AppearanceHeader.Image = null;
            this.gcDCommissionValue.AppearanceHeader.Options.UseTextOptions = true;
            this.gcDCommissionValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcDCommissionValue, "gcDCommissionValue");
            this.gcDCommissionValue.FieldName = "DCommissionValue";
            this.gcDCommissionValue.Name = "gcDCommissionValue";
            this.gcDCommissionValue.OptionsColumn.AllowEdit = false;
            this.gcDCommissionValue.OptionsColumn.AllowShowHide = false;
            this.gcDCommissionValue.OptionsColumn.AllowSize = false;
            this.gcDCommissionValue.OptionsFilter.AllowAutoFilter = false;
            this.gcDCommissionValue.OptionsFilter.AllowFilter = false;
            // 
            // gcDMaxCommission
            // 
            this.gcDMaxCommission.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcDMaxCommission.AppearanceHeader.GradientMode")));
            this.gcDMaxCommission.AppearanceHeader.Image = null;
            this.gcDMaxCommission.AppearanceHeader.Options.UseTextOptions = true;
            this.gcDMaxCommission.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcDMaxCommission, "gcDMaxCommission");
            this.gcDMaxCommission.FieldName = "DMaxCommission";
            this.gcDMaxCommission.Name = "gcDMaxCommission";
            this.gcDMaxCommission.OptionsColumn.AllowEdit = false;
            this.gcDMaxCommission.OptionsColumn.AllowMove = false;
            this.gcDMaxCommission.OptionsColumn.AllowShowHide = false;
            this.gcDMaxCommission.OptionsFilter.AllowAutoFilter = false;
            this.gcDMaxCommission.OptionsFilter.AllowFilter = false;
            // 
            // gcDMinCommission
            // 
            this.gcDMinCommission.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcDMinCommission.AppearanceHeader.GradientMode")));
            this.gcDMinCommission.AppearanceHeader.Image = null;
            this.gcDMinCommission.AppearanceHeader.Options.UseTextOptions = true;
            this.gcDMinCommission.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcDMinCommission, "gcDMinCommission");
            this.gcDMinCommission.FieldName = "DMinCommission";
            this.gcDMinCommission.Name = "gcDMinCommission";
            this.gcDMinCommission.OptionsColumn.AllowEdit = false;
            this.gcDMinCommission.OptionsColumn.AllowMove = false;
            this.gcDMinCommission.OptionsColumn.AllowShowHide = false;
            this.gcDMinCommission.OptionsFilter.AllowAutoFilter = false;
            this.gcDMinCommission.OptionsFilter.AllowFilter = false;
            // 
            // gcWCommissionType
            // 
            this.gcWCommissionType.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcWCommissionType.AppearanceHeader.GradientMode")));
            this.gcWCommissionType.AppearanceHeader.Image = null;
            this.gcWCommissionType.AppearanceHeader.Options.UseTextOptions = true;
            this.gcWCommissionType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcWCommissionType, "gcWCommissionType");
            this.gcWCommissionType.FieldName = "WCommissionType";
            this.gcWCommissionType.Name = "gcWCommissionType";
            this.gcWCommissionType.OptionsColumn.AllowEdit = false;
            this.gcWCommissionType.OptionsColumn.AllowMove = false;
            this.gcWCommissionType.OptionsColumn.AllowShowHide = false;
            this.gcWCommissionType.OptionsFilter.AllowAutoFilter = false;
            this.gcWCommissionType.OptionsFilter.AllowFilter = false;
            // 
            // gcWCommissionValue
            // 
            this.gcWCommissionValue.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcWCommissionValue.AppearanceHeader.GradientMode")));
            this.gcWCommissionValue.AppearanceHeader.Image = null;
            this.gcWCommissionValue.AppearanceHeader.Options.UseTextOptions = true;
            this.gcWCommissionValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcWCommissionValue, "gcWCommissionValue");
            this.gcWCommissionValue.FieldName = "WCommissionValue";
            this.gcWCommissionValue.Name = "gcWCommissionValue";
            this.gcWCommissionValue.OptionsColumn.AllowEdit = false;
            this.gcWCommissionValue.OptionsColumn.AllowMove = false;
            this.gcWCommissionValue.OptionsColumn.AllowShowHide = false;
            this.gcWCommissionValue.OptionsFilter.AllowAutoFilter = false;
            this.gcWCommissionValue.OptionsFilter.AllowFilter = false;
            // 
            // gcWMaxCommission
            // 
            this.gcWMaxCommission.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcWMaxCommission.AppearanceHeader.GradientMode")));
            this.gcWMaxCommission.AppearanceHeader.Image = null;
            this.gcWMaxCommission.AppearanceHeader.Options.UseTextOptions = true;
            this.gcWMaxCommission.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcWMaxCommission, "gcWMaxCommission");
            this.gcWMaxCommission.FieldName = "WMaxCommission";
            this.gcWMaxCommission.Name = "gcWMaxCommission";
            this.gcWMaxCommission.OptionsColumn.AllowEdit = false;
            this.gcWMaxCommission.OptionsColumn.AllowMove = false;
            this.gcWMaxCommission.OptionsColumn.AllowShowHide = false;
            this.gcWMaxCommission.OptionsFilter.AllowAutoFilter = false;
            this.gcWMaxCommission.OptionsFilter.AllowFilter = false;
            // 
            // gcWMinCommission
            // 
            this.gcWMinCommission.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcWMinCommission.AppearanceHeader.GradientMode")));
            this.gcWMinCommission.AppearanceHeader.Image = null;
            this.gcWMinCommission.AppearanceHeader.Options.UseTextOptions = true;
            this.gcWMinCommission.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcWMinCommission, "gcWMinCommission");
            this.gcWMinCommission.FieldName = "WMinCommission";
            this.gcWMinCommission.Name = "gcWMinCommission";
            this.gcWMinCommission.OptionsColumn.AllowEdit = false;
            this.gcWMinCommission.OptionsColumn.AllowMove = false;
            this.gcWMinCommission.OptionsColumn.AllowShowHide = false;
            this.gcWMinCommission.OptionsFilter.AllowAutoFilter = false;
            this.gcWMinCommission.OptionsFilter.AllowFilter = false;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "00128.ico");
            this.imageCollection1.Images.SetKeyName(1, "save.ico");
            // 
            // ClientFlowFeeManagerGUI
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ClientFlowFeeManagerGUI";
            this.Load += new System.EventHandler(this.MemflowfeeDetaill_Load);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CommissionTypeF2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CommissionTypeR2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBank1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CommissionTypeR1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CommissionTypeF1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBorderType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spMaxCommission1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spMinCommission1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spCommissionValue1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spCommissionValue2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spMinCommission2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spMaxCommission2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCurrency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.GroupControl groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit cbBank1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SpinEdit spMaxCommission1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SpinEdit spCommissionValue1;
        private DevExpress.XtraEditors.SpinEdit spMinCommission1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.CheckEdit CommissionTypeR1;
        private DevExpress.XtraEditors.CheckEdit CommissionTypeF1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.ComboBoxEdit cbBorderType;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.CheckEdit CommissionTypeF2;
        private DevExpress.XtraEditors.CheckEdit CommissionTypeR2;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.SpinEdit spCommissionValue2;
        private DevExpress.XtraEditors.SpinEdit spMinCommission2;
        private DevExpress.XtraEditors.SpinEdit spMaxCommission2;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraGrid.Columns.GridColumn gcCCY;
        private DevExpress.XtraGrid.Columns.GridColumn gcBorderType;
        private DevExpress.XtraGrid.Columns.GridColumn gcDCommissionType;
        private DevExpress.XtraGrid.Columns.GridColumn gcDCommissionValue;
        private DevExpress.XtraGrid.Columns.GridColumn gcDMaxCommission;
        private DevExpress.XtraGrid.Columns.GridColumn gcDMinCommission;
        private DevExpress.XtraGrid.Columns.GridColumn gcWCommissionType;
        private DevExpress.XtraGrid.Columns.GridColumn gcBank;
        private DevExpress.XtraGrid.Columns.GridColumn gcWCommissionValue;
        private DevExpress.XtraGrid.Columns.GridColumn gcWMaxCommission;
        private DevExpress.XtraGrid.Columns.GridColumn gcWMinCommission;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.SimpleButton btdel;
        private DevExpress.XtraEditors.SimpleButton btReset;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.SimpleButton btSave;
        private DevExpress.XtraEditors.SimpleButton btEx;
        private DevExpress.XtraEditors.SimpleButton btRe;
        private DevExpress.XtraGrid.Columns.GridColumn gcAccount;
        private DevExpress.XtraEditors.ComboBoxEdit cbCurrency;
        private UI.PageControl.PageControl pageControl1;
        private DevExpress.XtraGrid.Columns.GridColumn gcName;

    }
}
