namespace Brivalin.Quariro.Plugin.Blender.SetUp.Group.FeedProcess
{
    partial class ScenarioUI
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScenarioUI));
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btSave = new DevExpress.XtraBars.BarButtonItem();
            this.btReset = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.btAddSymbol = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.btAddScene = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem3 = new DevExpress.XtraBars.BarStaticItem();
            this.btDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcSymbol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcScenario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gcType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cbType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcManual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cbManual = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcStartTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TextTime = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gcEndTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.timeEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbManual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btSave,
            this.btReset,
            this.btAddSymbol,
            this.barStaticItem1,
            this.barStaticItem2,
            this.btAddScene,
            this.barStaticItem3,
            this.btDelete});
            this.barManager1.MaxItemId = 8;
            // 
            // bar1
            // 
            this.bar1.BarName = "Main menu";
            this.bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btSave, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btReset, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btAddSymbol),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.btAddScene),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.btDelete)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // btSave
            // 
            resources.ApplyResources(this.btSave, "btSave");
            this.btSave.Id = 0;
            this.btSave.ImageOptions.ImageIndex = 0;
            this.btSave.Name = "btSave";
            this.btSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btSave_ItemClick);
            // 
            // btReset
            // 
            resources.ApplyResources(this.btReset, "btReset");
            this.btReset.Id = 1;
            this.btReset.ImageOptions.ImageIndex = 1;
            this.btReset.Name = "btReset";
            this.btReset.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btReset_ItemClick);
            // 
            // barStaticItem1
            // 
            resources.ApplyResources(this.barStaticItem1, "barStaticItem1");
            this.barStaticItem1.Id = 3;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // btAddSymbol
            // 
            this.btAddSymbol.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.btAddSymbol.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.btAddSymbol, "btAddSymbol");
            this.btAddSymbol.Id = 2;
            this.btAddSymbol.Name = "btAddSymbol";
            this.btAddSymbol.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btAddSymbol_ItemClick);
            // 
            // barStaticItem2
            // 
            resources.ApplyResources(this.barStaticItem2, "barStaticItem2");
            this.barStaticItem2.Id = 4;
            this.barStaticItem2.Name = "barStaticItem2";
            this.barStaticItem2.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // btAddScene
            // 
            this.btAddScene.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.btAddScene, "btAddScene");
            this.btAddScene.Enabled = false;
            this.btAddScene.Id = 5;
            this.btAddScene.Name = "btAddScene";
            this.btAddScene.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btAddScene_ItemClick);
            // 
            // barStaticItem3
            // 
            resources.ApplyResources(this.barStaticItem3, "barStaticItem3");
            this.barStaticItem3.Id = 6;
            this.barStaticItem3.Name = "barStaticItem3";
            this.barStaticItem3.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // btDelete
            // 
            this.btDelete.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.btDelete, "btDelete");
            this.btDelete.Enabled = false;
            this.btDelete.Id = 7;
            this.btDelete.Name = "btDelete";
            this.btDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btDelete_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "save.png");
            this.imageCollection1.Images.SetKeyName(1, "reset.png");
            // 
            // gridControl1
            // 
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.MenuManager = this.barManager1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.cbType,
            this.cbManual,
            this.timeEdit,
            this.TextTime,
            this.TextEdit});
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
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            this.gridView1.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.gridView1_FocusedColumnChanged);
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            this.gridView1.Click += new System.EventHandler(this.gridView1_Click);
            this.gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView1_CustomDrawCell);
            this.gridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseDown);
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
            this.gcDescription.ColumnEdit = this.TextEdit;
            this.gcDescription.FieldName = "Dsc";
            this.gcDescription.Name = "gcDescription";
            this.gcDescription.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcDescription.OptionsColumn.AllowMove = false;
            this.gcDescription.OptionsColumn.AllowShowHide = false;
            this.gcDescription.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcDescription.OptionsFilter.AllowAutoFilter = false;
            this.gcDescription.OptionsFilter.AllowFilter = false;
            // 
            // TextEdit
            // 
            resources.ApplyResources(this.TextEdit, "TextEdit");
            this.TextEdit.MaxLength = 80;
            this.TextEdit.Name = "TextEdit";
            // 
            // gcType
            // 
            this.gcType.AppearanceHeader.Options.UseTextOptions = true;
            this.gcType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcType, "gcType");
            this.gcType.ColumnEdit = this.cbType;
            this.gcType.FieldName = "AutoChgScnInd";
            this.gcType.Name = "gcType";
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
            this.cbType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // gcManual
            // 
            this.gcManual.AppearanceHeader.Options.UseTextOptions = true;
            this.gcManual.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcManual, "gcManual");
            this.gcManual.ColumnEdit = this.cbManual;
            this.gcManual.FieldName = "Strusind";
            this.gcManual.Name = "gcManual";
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
            this.cbManual.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // gcStartTime
            // 
            this.gcStartTime.AppearanceHeader.Options.UseTextOptions = true;
            this.gcStartTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcStartTime, "gcStartTime");
            this.gcStartTime.ColumnEdit = this.TextTime;
            this.gcStartTime.FieldName = "Sttm";
            this.gcStartTime.Name = "gcStartTime";
            this.gcStartTime.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcStartTime.OptionsColumn.AllowMove = false;
            this.gcStartTime.OptionsColumn.AllowShowHide = false;
            this.gcStartTime.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcStartTime.OptionsFilter.AllowAutoFilter = false;
            this.gcStartTime.OptionsFilter.AllowFilter = false;
            // 
            // TextTime
            // 
            resources.ApplyResources(this.TextTime, "TextTime");
            this.TextTime.Mask.EditMask = resources.GetString("TextTime.Mask.EditMask");
            this.TextTime.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("TextTime.Mask.MaskType")));
            this.TextTime.Name = "TextTime";
            // 
            // gcEndTime
            // 
            this.gcEndTime.AppearanceHeader.Options.UseTextOptions = true;
            this.gcEndTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcEndTime, "gcEndTime");
            this.gcEndTime.ColumnEdit = this.TextTime;
            this.gcEndTime.FieldName = "Edtm";
            this.gcEndTime.Name = "gcEndTime";
            this.gcEndTime.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcEndTime.OptionsColumn.AllowMove = false;
            this.gcEndTime.OptionsColumn.AllowShowHide = false;
            this.gcEndTime.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcEndTime.OptionsFilter.AllowAutoFilter = false;
            this.gcEndTime.OptionsFilter.AllowFilter = false;
            // 
            // timeEdit
            // 
            resources.ApplyResources(this.timeEdit, "timeEdit");
            this.timeEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.timeEdit.Mask.EditMask = resources.GetString("timeEdit.Mask.EditMask");
            this.timeEdit.Name = "timeEdit";
            // 
            // ScenarioUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ScenarioUI";
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbManual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.BarButtonItem btReset;
        private DevExpress.XtraBars.BarButtonItem btSave;
        private DevExpress.XtraBars.BarButtonItem btAddSymbol;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarButtonItem btAddScene;
        private DevExpress.XtraBars.BarStaticItem barStaticItem3;
        private DevExpress.XtraBars.BarButtonItem btDelete;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gcSymbol;
        private DevExpress.XtraGrid.Columns.GridColumn gcScenario;
        private DevExpress.XtraGrid.Columns.GridColumn gcDescription;
        private DevExpress.XtraGrid.Columns.GridColumn gcType;
        private DevExpress.XtraGrid.Columns.GridColumn gcManual;
        private DevExpress.XtraGrid.Columns.GridColumn gcStartTime;
        private DevExpress.XtraGrid.Columns.GridColumn gcEndTime;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cbType;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cbManual;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit timeEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TextTime;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TextEdit;
    }
}
