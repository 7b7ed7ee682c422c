namespace Brivalin.Plugin.Quariro.Rk.Monitor.Position
{
    partial class PositionMonitorGUI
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

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PositionMonitorGUI));
            this.id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.folder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.positionType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ccyPair = new DevExpress.XtraGrid.Columns.GridColumn();
            this.minDiffOpenPosition = new DevExpress.XtraGrid.Columns.GridColumn();
            this.warnTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.currentOpenPosition = new DevExpress.XtraGrid.Columns.GridColumn();
            this.positionCcy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.isWarning = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_repositoryItemProgressBar = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repositoryItemProgressBar)).BeginInit();
            this.SuspendLayout();
            // 
            // id
            // 
            resources.ApplyResources(this.id, "id");
            this.id.FieldName = "id";
            this.id.Name = "id";
            this.id.OptionsColumn.AllowEdit = false;
            // 
            // gridControl1
            // 
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.m_repositoryItemProgressBar});
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControl1.Load += new System.EventHandler(this.PositionMonitorGUI_Load);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.id,
            this.name,
            this.folder,
            this.positionType,
            this.ccyPair,
            this.minDiffOpenPosition,
            this.warnTime,
            this.currentOpenPosition,
            this.positionCcy,
            this.isWarning});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridView1_RowStyle);
            // 
            // name
            // 
            resources.ApplyResources(this.name, "name");
            this.name.FieldName = "name";
            this.name.Name = "name";
            this.name.OptionsColumn.AllowEdit = false;
            // 
            // folder
            // 
            resources.ApplyResources(this.folder, "folder");
            this.folder.FieldName = "folder";
            this.folder.Name = "folder";
            this.folder.OptionsColumn.AllowEdit = false;
            // 
            // positionType
            // 
            resources.ApplyResources(this.positionType, "positionType");
            this.positionType.FieldName = "positionType";
            this.positionType.Name = "positionType";
            this.positionType.OptionsColumn.AllowEdit = false;
            // 
            // ccyPair
            // 
            resources.ApplyResources(this.ccyPair, "ccyPair");
            this.ccyPair.FieldName = "ccyPair";
            this.ccyPair.Name = "ccyPair";
            this.ccyPair.OptionsColumn.AllowEdit = false;
            // 
            // minDiffOpenPosition
            // 
            resources.ApplyResources(this.minDiffOpenPosition, "minDiffOpenPosition");
            this.minDiffOpenPosition.FieldName = "minDiffOpenPosition";
            this.minDiffOpenPosition.Name = "minDiffOpenPosition";
            this.minDiffOpenPosition.OptionsColumn.AllowEdit = false;
            // 
            // warnTime
            // 
            resources.ApplyResources(this.warnTime, "warnTime");
            this.warnTime.FieldName = "warnTime";
            this.warnTime.Name = "warnTime";
            this.warnTime.OptionsColumn.AllowEdit = false;
            // 
            // currentOpenPosition
            // 
            resources.ApplyResources(this.currentOpenPosition, "currentOpenPosition");
            this.currentOpenPosition.FieldName = "currentOpenPosition";
            this.currentOpenPosition.Name = "currentOpenPosition";
            this.currentOpenPosition.OptionsColumn.AllowEdit = false;
            // 
            // positionCcy
            // 
            resources.ApplyResources(this.positionCcy, "positionCcy");
            this.positionCcy.FieldName = "positionCcy";
            this.positionCcy.Name = "positionCcy";
            this.positionCcy.OptionsColumn.AllowEdit = false;
            // 
            // isWarning
            // 
            resources.ApplyResources(this.isWarning, "isWarning");
            this.isWarning.FieldName = "isWarning";
            this.isWarning.Name = "isWarning";
            this.isWarning.OptionsColumn.AllowEdit = false;
            // 
            // m_repositoryItemProgressBar
            // 
            this.m_repositoryItemProgressBar.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.m_repositoryItemProgressBar.EndColor = System.Drawing.Color.Blue;
            this.m_repositoryItemProgressBar.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.m_repositoryItemProgressBar.LookAndFeel.UseDefaultLookAndFeel = false;
            this.m_repositoryItemProgressBar.Name = "m_repositoryItemProgressBar";
            resources.ApplyResources(this.m_repositoryItemProgressBar, "m_repositoryItemProgressBar");
            this.m_repositoryItemProgressBar.PercentView = false;
            this.m_repositoryItemProgressBar.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Broken;
            this.m_repositoryItemProgressBar.ReadOnly = true;
            this.m_repositoryItemProgressBar.ShowTitle = true;
            this.m_repositoryItemProgressBar.StartColor = System.Drawing.Color.Blue;
            this.m_repositoryItemProgressBar.Step = 1;
            this.m_repositoryItemProgressBar.UseParentBackground = true;
            // 
            // PositionMonitorGUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gridControl1);
            this.Name = "PositionMonitorGUI";
            resources.ApplyResources(this, "$this");
            this.Controls.SetChildIndex(this.gridControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repositoryItemProgressBar)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar m_repositoryItemProgressBar;
        private DevExpress.XtraGrid.Columns.GridColumn id;
        private DevExpress.XtraGrid.Columns.GridColumn name;
        private DevExpress.XtraGrid.Columns.GridColumn folder;
        private DevExpress.XtraGrid.Columns.GridColumn positionType;
        private DevExpress.XtraGrid.Columns.GridColumn ccyPair;
        private DevExpress.XtraGrid.Columns.GridColumn minDiffOpenPosition;
        private DevExpress.XtraGrid.Columns.GridColumn warnTime;
        private DevExpress.XtraGrid.Columns.GridColumn currentOpenPosition;
        private DevExpress.XtraGrid.Columns.GridColumn positionCcy;
        private DevExpress.XtraGrid.Columns.GridColumn isWarning;
    }
}
