namespace Brivalin.YG.Plugin.Settlement.PostingAdj
{
    partial class PostingAdjHistoryUI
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PostingAdjHistoryUI));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.deStartTime = new DevExpress.XtraEditors.DateEdit();
            this.deEndTime = new DevExpress.XtraEditors.DateEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.cbFeeType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.btnselect = new DevExpress.XtraEditors.SimpleButton();
            this.ckEAccouont = new DevExpress.XtraEditors.CheckEdit();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pageControl1 = new Brivalin.UI.PageControl.PageControl();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deStartTime.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deStartTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEndTime.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEndTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFeeType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckEAccouont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gridControl1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pageControl1, 0, 2);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AccessibleDescription = null;
            this.tableLayoutPanel2.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.BackgroundImage = null;
            this.tableLayoutPanel2.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.deStartTime, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.deEndTime, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl2, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl4, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.cbFeeType, 8, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl3, 7, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnselect, 9, 0);
            this.tableLayoutPanel2.Controls.Add(this.ckEAccouont, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnExport, 10, 0);
            this.tableLayoutPanel2.Font = null;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // labelControl1
            // 
            this.labelControl1.AccessibleDescription = null;
            this.labelControl1.AccessibleName = null;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // deStartTime
            // 
            resources.ApplyResources(this.deStartTime, "deStartTime");
            this.deStartTime.BackgroundImage = null;
            this.deStartTime.EditValue = null;
            this.deStartTime.Name = "deStartTime";
            this.deStartTime.Properties.AccessibleDescription = null;
            this.deStartTime.Properties.AccessibleName = null;
            this.deStartTime.Properties.AutoHeight = ((bool)(resources.GetObject("deStartTime.Properties.AutoHeight")));
            this.deStartTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("deStartTime.Properties.Buttons"))))});
            this.deStartTime.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("deStartTime.Properties.Mask.AutoComplete")));
            this.deStartTime.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("deStartTime.Properties.Mask.BeepOnError")));
            this.deStartTime.Properties.Mask.EditMask = resources.GetString("deStartTime.Properties.Mask.EditMask");
            this.deStartTime.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("deStartTime.Properties.Mask.IgnoreMaskBlank")));
            this.deStartTime.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("deStartTime.Properties.Mask.MaskType")));
            this.deStartTime.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("deStartTime.Properties.Mask.PlaceHolder")));
            this.deStartTime.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("deStartTime.Properties.Mask.SaveLiteral")));
            this.deStartTime.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("deStartTime.Properties.Mask.ShowPlaceHolders")));
            this.deStartTime.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("deStartTime.Properties.Mask.UseMaskAsDisplayFormat")));
            this.deStartTime.Properties.NullValuePrompt = resources.GetString("deStartTime.Properties.NullValuePrompt");
            this.deStartTime.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("deStartTime.Properties.NullValuePromptShowForEmptyValue")));
            this.deStartTime.Properties.VistaTimeProperties.AccessibleDescription = null;
            this.deStartTime.Properties.VistaTimeProperties.AccessibleName = null;
            this.deStartTime.Properties.VistaTimeProperties.AutoHeight = ((bool)(resources.GetObject("deStartTime.Properties.VistaTimeProperties.AutoHeight")));
            this.deStartTime.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deStartTime.Properties.VistaTimeProperties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("deStartTime.Properties.VistaTimeProperties.Mask.AutoComplete")));
            this.deStartTime.Properties.VistaTimeProperties.Mask.BeepOnError = ((bool)(resources.GetObject("deStartTime.Properties.VistaTimeProperties.Mask.BeepOnError")));
            this.deStartTime.Properties.VistaTimeProperties.Mask.EditMask = resources.GetString("deStartTime.Properties.VistaTimeProperties.Mask.EditMask");
            this.deStartTime.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("deStartTime.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank")));
            this.deStartTime.Properties.VistaTimeProperties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("deStartTime.Properties.VistaTimeProperties.Mask.MaskType")));
            this.deStartTime.Properties.VistaTimeProperties.Mask.PlaceHolder = ((char)(resources.GetObject("deStartTime.Properties.VistaTimeProperties.Mask.PlaceHolder")));
            this.deStartTime.Properties.VistaTimeProperties.Mask.SaveLiteral = ((bool)(resources.GetObject("deStartTime.Properties.VistaTimeProperties.Mask.SaveLiteral")));
            this.deStartTime.Properties.VistaTimeProperties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("deStartTime.Properties.VistaTimeProperties.Mask.ShowPlaceHolders")));
            this.deStartTime.Properties.VistaTimeProperties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("deStartTime.Properties.VistaTimeProperties.Mask.UseMaskAsDisplayFormat")));
            this.deStartTime.Properties.VistaTimeProperties.NullValuePrompt = resources.GetString("deStartTime.Properties.VistaTimeProperties.NullValuePrompt");
            this.deStartTime.Properties.VistaTimeProperties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("deStartTime.Properties.VistaTimeProperties.NullValuePromptShowForEmptyValue")));
            // 
            // deEndTime
            // 
            resources.ApplyResources(this.deEndTime, "deEndTime");
            this.deEndTime.BackgroundImage = null;
            this.deEndTime.EditValue = null;
            this.deEndTime.Name = "deEndTime";
            this.deEndTime.Properties.AccessibleDescription = null;
            this.deEndTime.Properties.AccessibleName = null;
            this.deEndTime.Properties.AutoHeight = ((bool)(resources.GetObject("deEndTime.Properties.AutoHeight")));
            this.deEndTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("deEndTime.Properties.Buttons"))))});
            this.deEndTime.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("deEndTime.Properties.Mask.AutoComplete")));
            this.deEndTime.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("deEndTime.Properties.Mask.BeepOnError")));
            this.deEndTime.Properties.Mask.EditMask = resources.GetString("deEndTime.Properties.Mask.EditMask");
            this.deEndTime.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("deEndTime.Properties.Mask.IgnoreMaskBlank")));
            this.deEndTime.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("deEndTime.Properties.Mask.MaskType")));
            this.deEndTime.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("deEndTime.Properties.Mask.PlaceHolder")));
            this.deEndTime.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("deEndTime.Properties.Mask.SaveLiteral")));
            this.deEndTime.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("deEndTime.Properties.Mask.ShowPlaceHolders")));
            this.deEndTime.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("deEndTime.Properties.Mask.UseMaskAsDisplayFormat")));
            this.deEndTime.Properties.NullValuePrompt = resources.GetString("deEndTime.Properties.NullValuePrompt");
            this.deEndTime.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("deEndTime.Properties.NullValuePromptShowForEmptyValue")));
            this.deEndTime.Properties.VistaTimeProperties.AccessibleDescription = null;
            this.deEndTime.Properties.VistaTimeProperties.AccessibleName = null;
            this.deEndTime.Properties.VistaTimeProperties.AutoHeight = ((bool)(resources.GetObject("deEndTime.Properties.VistaTimeProperties.AutoHeight")));
            this.deEndTime.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deEndTime.Properties.VistaTimeProperties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("deEndTime.Properties.VistaTimeProperties.Mask.AutoComplete")));
            this.deEndTime.Properties.VistaTimeProperties.Mask.BeepOnError = ((bool)(resources.GetObject("deEndTime.Properties.VistaTimeProperties.Mask.BeepOnError")));
            this.deEndTime.Properties.VistaTimeProperties.Mask.EditMask = resources.GetString("deEndTime.Properties.VistaTimeProperties.Mask.EditMask");
            this.deEndTime.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("deEndTime.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank")));
            this.deEndTime.Properties.VistaTimeProperties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("deEndTime.Properties.VistaTimeProperties.Mask.MaskType")));
            this.deEndTime.Properties.VistaTimeProperties.Mask.PlaceHolder = ((char)(resources.GetObject("deEndTime.Properties.VistaTimeProperties.Mask.PlaceHolder")));
            this.deEndTime.Properties.VistaTimeProperties.Mask.SaveLiteral = ((bool)(resources.GetObject("deEndTime.Properties.VistaTimeProperties.Mask.SaveLiteral")));
            this.deEndTime.Properties.VistaTimeProperties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("deEndTime.Properties.VistaTimeProperties.Mask.ShowPlaceHolders")));
            this.deEndTime.Properties.VistaTimeProperties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("deEndTime.Properties.VistaTimeProperties.Mask.UseMaskAsDisplayFormat")));
            this.deEndTime.Properties.VistaTimeProperties.NullValuePrompt = resources.GetString("deEndTime.Properties.VistaTimeProperties.NullValuePrompt");
            this.deEndTime.Properties.VistaTimeProperties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("deEndTime.Properties.VistaTimeProperties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl2
            // 
            this.labelControl2.AccessibleDescription = null;
            this.labelControl2.AccessibleName = null;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl4
            // 
            this.labelControl4.AccessibleDescription = null;
            this.labelControl4.AccessibleName = null;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // cbFeeType
            // 
            resources.ApplyResources(this.cbFeeType, "cbFeeType");
            this.cbFeeType.BackgroundImage = null;
            this.cbFeeType.EditValue = null;
            this.cbFeeType.Name = "cbFeeType";
            this.cbFeeType.Properties.AccessibleDescription = null;
            this.cbFeeType.Properties.AccessibleName = null;
            this.cbFeeType.Properties.AutoHeight = ((bool)(resources.GetObject("cbFeeType.Properties.AutoHeight")));
            this.cbFeeType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbFeeType.Properties.Buttons"))))});
            this.cbFeeType.Properties.NullValuePrompt = resources.GetString("cbFeeType.Properties.NullValuePrompt");
            this.cbFeeType.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cbFeeType.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl3
            // 
            this.labelControl3.AccessibleDescription = null;
            this.labelControl3.AccessibleName = null;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // btnselect
            // 
            this.btnselect.AccessibleDescription = null;
            this.btnselect.AccessibleName = null;
            resources.ApplyResources(this.btnselect, "btnselect");
            this.btnselect.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btnselect.Appearance.BackColor")));
            this.btnselect.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("btnselect.Appearance.GradientMode")));
            this.btnselect.Appearance.Image = null;
            this.btnselect.Appearance.Options.UseBackColor = true;
            this.btnselect.BackgroundImage = null;
            this.btnselect.Image = global::Brivalin.YG.Plugin.Settlement.Properties.Resources.search;
            this.btnselect.Name = "btnselect";
            this.btnselect.Click += new System.EventHandler(this.btnselect_Click);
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
            // btnExport
            // 
            this.btnExport.AccessibleDescription = null;
            this.btnExport.AccessibleName = null;
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btnExport.Appearance.BackColor")));
            this.btnExport.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("btnExport.Appearance.GradientMode")));
            this.btnExport.Appearance.Image = null;
            this.btnExport.Appearance.Options.UseBackColor = true;
            this.btnExport.BackgroundImage = null;
            this.btnExport.Image = global::Brivalin.YG.Plugin.Settlement.Properties.Resources.export;
            this.btnExport.Name = "btnExport";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.AccessibleDescription = null;
            this.gridControl1.AccessibleName = null;
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.BackgroundImage = null;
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
            this.gridView1,
            this.gridView2});
            // 
            // gridView1
            // 
            resources.ApplyResources(this.gridView1, "gridView1");
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn2,
            this.gridColumn6,
            this.gridColumn5,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn7, DevExpress.Data.ColumnSortOrder.Descending)});
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "TradeDate";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.AllowMove = false;
            this.gridColumn1.OptionsColumn.AllowShowHide = false;
            this.gridColumn1.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn1.OptionsFilter.AllowFilter = false;
            // 
            // gridColumn3
            // 
            resources.ApplyResources(this.gridColumn3, "gridColumn3");
            this.gridColumn3.FieldName = "Account";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.OptionsColumn.AllowMove = false;
            this.gridColumn3.OptionsColumn.AllowShowHide = false;
            this.gridColumn3.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn3.OptionsFilter.AllowFilter = false;
            // 
            // gridColumn4
            // 
            resources.ApplyResources(this.gridColumn4, "gridColumn4");
            this.gridColumn4.FieldName = "Name";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            this.gridColumn4.OptionsColumn.AllowMove = false;
            this.gridColumn4.OptionsColumn.AllowShowHide = false;
            this.gridColumn4.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn4.OptionsFilter.AllowFilter = false;
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.FieldName = "FeeType";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.OptionsColumn.AllowMove = false;
            this.gridColumn2.OptionsColumn.AllowShowHide = false;
            this.gridColumn2.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn2.OptionsFilter.AllowFilter = false;
            // 
            // gridColumn6
            // 
            resources.ApplyResources(this.gridColumn6, "gridColumn6");
            this.gridColumn6.FieldName = "FeeAction";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.AllowEdit = false;
            this.gridColumn6.OptionsColumn.AllowMove = false;
            this.gridColumn6.OptionsColumn.AllowShowHide = false;
            this.gridColumn6.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn6.OptionsFilter.AllowFilter = false;
            // 
            // gridColumn5
            // 
            resources.ApplyResources(this.gridColumn5, "gridColumn5");
            this.gridColumn5.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumn5.FieldName = "FeeAmount";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.OptionsColumn.AllowMove = false;
            this.gridColumn5.OptionsColumn.AllowShowHide = false;
            this.gridColumn5.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn5.OptionsFilter.AllowFilter = false;
            // 
            // gridColumn7
            // 
            resources.ApplyResources(this.gridColumn7, "gridColumn7");
            this.gridColumn7.FieldName = "OperateTime";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.AllowEdit = false;
            this.gridColumn7.OptionsColumn.AllowMove = false;
            this.gridColumn7.OptionsColumn.AllowShowHide = false;
            this.gridColumn7.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn7.OptionsFilter.AllowFilter = false;
            // 
            // gridColumn8
            // 
            resources.ApplyResources(this.gridColumn8, "gridColumn8");
            this.gridColumn8.FieldName = "OperatedBy";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.AllowEdit = false;
            this.gridColumn8.OptionsColumn.AllowMove = false;
            this.gridColumn8.OptionsColumn.AllowShowHide = false;
            this.gridColumn8.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn8.OptionsFilter.AllowFilter = false;
            // 
            // gridColumn9
            // 
            resources.ApplyResources(this.gridColumn9, "gridColumn9");
            this.gridColumn9.FieldName = "ApprovedBy";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.AllowEdit = false;
            this.gridColumn9.OptionsColumn.AllowMove = false;
            this.gridColumn9.OptionsColumn.AllowShowHide = false;
            this.gridColumn9.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn9.OptionsFilter.AllowFilter = false;
            // 
            // gridColumn10
            // 
            resources.ApplyResources(this.gridColumn10, "gridColumn10");
            this.gridColumn10.FieldName = "Comments";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsColumn.AllowEdit = false;
            this.gridColumn10.OptionsColumn.AllowMove = false;
            this.gridColumn10.OptionsColumn.AllowShowHide = false;
            this.gridColumn10.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn10.OptionsFilter.AllowFilter = false;
            // 
            // gridView2
            // 
            resources.ApplyResources(this.gridView2, "gridView2");
            this.gridView2.GridControl = this.gridControl1;
            this.gridView2.Name = "gridView2";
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
            this.pageControl1.LinkStatus = default(Brivalin.Plugin.LinkStatus);
            this.pageControl1.MenuVisible = true;
            this.pageControl1.Name = "pageControl1";
            this.pageControl1.Parameter = null;
            this.pageControl1.TitleVisible = false;
            this.pageControl1.ToolbarVisible = false;
            // 
            // PostingAdjHistoryUI
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = null;
            this.Name = "PostingAdjHistoryUI";
            this.Load += new System.EventHandler(this.PostingAdjHistoryUI_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deStartTime.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deStartTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEndTime.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEndTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFeeType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckEAccouont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Brivalin.UI.PageControl.PageControl pageControl1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit deStartTime;
        private DevExpress.XtraEditors.DateEdit deEndTime;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ComboBoxEdit cbFeeType;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton btnselect;
        private DevExpress.XtraEditors.CheckEdit ckEAccouont;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraEditors.SimpleButton btnExport;
    }
}
