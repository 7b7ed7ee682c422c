namespace Brivalin.Quariro.Plugin.Blender.SetUp.Group.FeedProcess
{
    partial class SceneDisplay
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SceneDisplay));
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcSymbol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcScenario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cbType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcManual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cbManual = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcStartTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.timeEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.gcEndTime = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbManual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.cbType,
            this.cbManual,
            this.timeEdit});
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcSymbol,
            this.gcScenario,
            this.gcDescription,
            this.gcType,
            this.gcManual,
            this.gcStartTime,
            this.gcEndTime});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsView.AllowCellMerge = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcSymbol, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcType, DevExpress.Data.ColumnSortOrder.Descending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcStartTime, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView1_CustomDrawCell);
            this.gridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseDown);
            this.gridView1.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView1_RowCellStyle);
            // 
            // gcSymbol
            // 
            this.gcSymbol.AppearanceHeader.Options.UseTextOptions = true;
            this.gcSymbol.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcSymbol, "gcSymbol");
            this.gcSymbol.FieldName = "CcypairEngshtnm";
            this.gcSymbol.Name = "gcSymbol";
            this.gcSymbol.OptionsColumn.AllowEdit = false;
            this.gcSymbol.OptionsColumn.AllowMove = false;
            this.gcSymbol.OptionsColumn.AllowShowHide = false;
            this.gcSymbol.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcSymbol.OptionsFilter.AllowAutoFilter = false;
            this.gcSymbol.OptionsFilter.AllowFilter = false;
            // 
            // gcScenario
            // 
            this.gcScenario.AppearanceHeader.Options.UseTextOptions = true;
            this.gcScenario.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcScenario, "gcScenario");
            this.gcScenario.FieldName = "ScnNm";
            this.gcScenario.Name = "gcScenario";
            this.gcScenario.OptionsColumn.AllowEdit = false;
            this.gcScenario.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcScenario.OptionsColumn.AllowMove = false;
            this.gcScenario.OptionsColumn.AllowShowHide = false;
            this.gcScenario.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcScenario.OptionsFilter.AllowAutoFilter = false;
            this.gcScenario.OptionsFilter.AllowFilter = false;
            // 
            // gcDescription
            // 
            this.gcDescription.AppearanceHeader.Options.UseTextOptions = true;
            this.gcDescription.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcDescription, "gcDescription");
            this.gcDescription.FieldName = "Dsc";
            this.gcDescription.Name = "gcDescription";
            this.gcDescription.OptionsColumn.AllowEdit = false;
            this.gcDescription.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcDescription.OptionsColumn.AllowMove = false;
            this.gcDescription.OptionsColumn.AllowShowHide = false;
            this.gcDescription.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcDescription.OptionsFilter.AllowAutoFilter = false;
            this.gcDescription.OptionsFilter.AllowFilter = false;
            // 
            // gcType
            // 
            this.gcType.AppearanceHeader.Options.UseTextOptions = true;
            this.gcType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcType, "gcType");
            this.gcType.ColumnEdit = this.cbType;
            this.gcType.FieldName = "AutoChgScnInd";
            this.gcType.Name = "gcType";
            this.gcType.OptionsColumn.AllowEdit = false;
            this.gcType.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcType.OptionsColumn.AllowMove = false;
            this.gcType.OptionsColumn.AllowShowHide = false;
            this.gcType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcType.OptionsFilter.AllowAutoFilter = false;
            this.gcType.OptionsFilter.AllowFilter = false;
            // 
            // cbType
            // 
            resources.ApplyResources(this.cbType, "cbType");
            this.cbType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbType.Buttons"))))});
            this.cbType.Items.AddRange(new object[] {
            resources.GetString("cbType.Items"),
            resources.GetString("cbType.Items1")});
            this.cbType.Name = "cbType";
            this.cbType.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.cbType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gcManual
            // 
            this.gcManual.AppearanceHeader.Options.UseTextOptions = true;
            this.gcManual.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcManual, "gcManual");
            this.gcManual.ColumnEdit = this.cbManual;
            this.gcManual.FieldName = "Strusind";
            this.gcManual.Name = "gcManual";
            this.gcManual.OptionsColumn.AllowEdit = false;
            this.gcManual.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcManual.OptionsColumn.AllowMove = false;
            this.gcManual.OptionsColumn.AllowShowHide = false;
            this.gcManual.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcManual.OptionsFilter.AllowAutoFilter = false;
            this.gcManual.OptionsFilter.AllowFilter = false;
            // 
            // cbManual
            // 
            resources.ApplyResources(this.cbManual, "cbManual");
            this.cbManual.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbManual.Buttons"))))});
            this.cbManual.Items.AddRange(new object[] {
            resources.GetString("cbManual.Items"),
            resources.GetString("cbManual.Items1")});
            this.cbManual.Name = "cbManual";
            this.cbManual.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.cbManual.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gcStartTime
            // 
            this.gcStartTime.AppearanceHeader.Options.UseTextOptions = true;
            this.gcStartTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcStartTime, "gcStartTime");
            this.gcStartTime.ColumnEdit = this.timeEdit;
            this.gcStartTime.FieldName = "Sttm";
            this.gcStartTime.Name = "gcStartTime";
            this.gcStartTime.OptionsColumn.AllowEdit = false;
            this.gcStartTime.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcStartTime.OptionsColumn.AllowMove = false;
            this.gcStartTime.OptionsColumn.AllowShowHide = false;
            this.gcStartTime.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcStartTime.OptionsFilter.AllowAutoFilter = false;
            this.gcStartTime.OptionsFilter.AllowFilter = false;
            // 
            // timeEdit
            // 
            resources.ApplyResources(this.timeEdit, "timeEdit");
            this.timeEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.timeEdit.Mask.EditMask = resources.GetString("timeEdit.Mask.EditMask");
            this.timeEdit.Name = "timeEdit";
            // 
            // gcEndTime
            // 
            this.gcEndTime.AppearanceHeader.Options.UseTextOptions = true;
            this.gcEndTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcEndTime, "gcEndTime");
            this.gcEndTime.ColumnEdit = this.timeEdit;
            this.gcEndTime.FieldName = "Edtm";
            this.gcEndTime.Name = "gcEndTime";
            this.gcEndTime.OptionsColumn.AllowEdit = false;
            this.gcEndTime.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcEndTime.OptionsColumn.AllowMove = false;
            this.gcEndTime.OptionsColumn.AllowShowHide = false;
            this.gcEndTime.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcEndTime.OptionsFilter.AllowAutoFilter = false;
            this.gcEndTime.OptionsFilter.AllowFilter = false;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Name = "SceneDisplay";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbManual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gcSymbol;
        private DevExpress.XtraGrid.Columns.GridColumn gcScenario;
        private DevExpress.XtraGrid.Columns.GridColumn gcDescription;
        private DevExpress.XtraGrid.Columns.GridColumn gcType;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cbType;
        private DevExpress.XtraGrid.Columns.GridColumn gcManual;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cbManual;
        private DevExpress.XtraGrid.Columns.GridColumn gcStartTime;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit timeEdit;
        private DevExpress.XtraGrid.Columns.GridColumn gcEndTime;
    }
}
