namespace Brivalin.YG.Plugin.DataManager.ProductManage
{
    partial class ProductDetail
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductDetail));
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.btAdd = new DevExpress.XtraBars.BarButtonItem();
            this.btUpdate = new DevExpress.XtraBars.BarButtonItem();
            this.btDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btExport = new DevExpress.XtraBars.BarButtonItem();
            this.btSortTitle = new DevExpress.XtraBars.BarStaticItem();
            this.btUp = new DevExpress.XtraBars.BarButtonItem();
            this.btDown = new DevExpress.XtraBars.BarButtonItem();
            this.btSaveSort = new DevExpress.XtraBars.BarButtonItem();
            this.btReset = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.tblyDetail = new System.Windows.Forms.TableLayoutPanel();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcSymbol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSymbolCN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTradingStyle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSymbolGroupID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTradeStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSymbolStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.tblyDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btAdd,
            this.btDelete,
            this.btExport,
            this.btUpdate,
            this.btReset,
            this.btSaveSort,
            this.btDown,
            this.btUp,
            this.btSortTitle});
            this.barManager1.MaxItemId = 11;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btAdd, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btUpdate, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btDelete, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btExport, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.btSortTitle),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btUp, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btDown, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btSaveSort, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btReset, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DisableClose = true;
            this.bar2.OptionsBar.DisableCustomization = true;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar2, "bar2");
            // 
            // btAdd
            // 
            this.btAdd.AccessibleDescription = null;
            this.btAdd.AccessibleName = null;
            resources.ApplyResources(this.btAdd, "btAdd");
            this.btAdd.Id = 1;
            this.btAdd.ImageIndex = 0;
            this.btAdd.Name = "btAdd";
            this.btAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btAdd_ItemClick);
            // 
            // btUpdate
            // 
            this.btUpdate.AccessibleDescription = null;
            this.btUpdate.AccessibleName = null;
            resources.ApplyResources(this.btUpdate, "btUpdate");
            this.btUpdate.Id = 4;
            this.btUpdate.ImageIndex = 1;
            this.btUpdate.Name = "btUpdate";
            this.btUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btUpdate_ItemClick);
            // 
            // btDelete
            // 
            this.btDelete.AccessibleDescription = null;
            this.btDelete.AccessibleName = null;
            resources.ApplyResources(this.btDelete, "btDelete");
            this.btDelete.Id = 2;
            this.btDelete.ImageIndex = 2;
            this.btDelete.Name = "btDelete";
            this.btDelete.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            this.btDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btDelete_ItemClick);
            // 
            // btExport
            // 
            this.btExport.AccessibleDescription = null;
            this.btExport.AccessibleName = null;
            resources.ApplyResources(this.btExport, "btExport");
            this.btExport.Id = 3;
            this.btExport.ImageIndex = 3;
            this.btExport.Name = "btExport";
            this.btExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btExport_ItemClick);
            // 
            // btSortTitle
            // 
            this.btSortTitle.AccessibleDescription = null;
            this.btSortTitle.AccessibleName = null;
            this.btSortTitle.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.btSortTitle, "btSortTitle");
            this.btSortTitle.Id = 10;
            this.btSortTitle.Name = "btSortTitle";
            this.btSortTitle.TextAlignment = System.Drawing.StringAlignment.Near;
            this.btSortTitle.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            // 
            // btUp
            // 
            this.btUp.AccessibleDescription = null;
            this.btUp.AccessibleName = null;
            this.btUp.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.btUp, "btUp");
            this.btUp.Id = 9;
            this.btUp.ImageIndex = 7;
            this.btUp.Name = "btUp";
            this.btUp.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            this.btUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btUp_ItemClick);
            // 
            // btDown
            // 
            this.btDown.AccessibleDescription = null;
            this.btDown.AccessibleName = null;
            this.btDown.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.btDown, "btDown");
            this.btDown.Id = 8;
            this.btDown.ImageIndex = 8;
            this.btDown.Name = "btDown";
            this.btDown.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            this.btDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btDown_ItemClick);
            // 
            // btSaveSort
            // 
            this.btSaveSort.AccessibleDescription = null;
            this.btSaveSort.AccessibleName = null;
            this.btSaveSort.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.btSaveSort, "btSaveSort");
            this.btSaveSort.Id = 6;
            this.btSaveSort.ImageIndex = 6;
            this.btSaveSort.Name = "btSaveSort";
            this.btSaveSort.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            this.btSaveSort.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btSaveSort_ItemClick);
            // 
            // btReset
            // 
            this.btReset.AccessibleDescription = null;
            this.btReset.AccessibleName = null;
            this.btReset.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.btReset, "btReset");
            this.btReset.Id = 5;
            this.btReset.ImageIndex = 4;
            this.btReset.Name = "btReset";
            this.btReset.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            this.btReset.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btReset_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.AccessibleDescription = null;
            this.barDockControlTop.AccessibleName = null;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlTop.Appearance.GradientMode")));
            this.barDockControlTop.Appearance.Image = null;
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Font = null;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.AccessibleDescription = null;
            this.barDockControlBottom.AccessibleName = null;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlBottom.Appearance.GradientMode")));
            this.barDockControlBottom.Appearance.Image = null;
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Font = null;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.AccessibleDescription = null;
            this.barDockControlLeft.AccessibleName = null;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlLeft.Appearance.GradientMode")));
            this.barDockControlLeft.Appearance.Image = null;
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Font = null;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.AccessibleDescription = null;
            this.barDockControlRight.AccessibleName = null;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlRight.Appearance.GradientMode")));
            this.barDockControlRight.Appearance.Image = null;
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Font = null;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "insert.ico");
            this.imageCollection1.Images.SetKeyName(1, "update.ico");
            this.imageCollection1.Images.SetKeyName(2, "delete.ico");
            this.imageCollection1.Images.SetKeyName(3, "export.ico");
            this.imageCollection1.Images.SetKeyName(4, "reset.ico");
            this.imageCollection1.Images.SetKeyName(5, "search.ico");
            this.imageCollection1.Images.SetKeyName(6, "save.ico");
            this.imageCollection1.Images.SetKeyName(7, "up.ico");
            this.imageCollection1.Images.SetKeyName(8, "down.ico");
            // 
            // tblyDetail
            // 
            this.tblyDetail.AccessibleDescription = null;
            this.tblyDetail.AccessibleName = null;
            resources.ApplyResources(this.tblyDetail, "tblyDetail");
            this.tblyDetail.BackgroundImage = null;
            this.tblyDetail.Controls.Add(this.gridControl1, 0, 0);
            this.tblyDetail.Font = null;
            this.tblyDetail.Name = "tblyDetail";
            // 
            // gridControl1
            // 
            this.gridControl1.AccessibleDescription = null;
            this.gridControl1.AccessibleName = null;
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.BackgroundImage = null;
            // 
            // gridControl1.EmbeddedNavigator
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
            this.gridControl1.MenuManager = this.barManager1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControl1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridControl1_MouseDoubleClick);
            // 
            // gridView1
            // 
            resources.ApplyResources(this.gridView1, "gridView1");
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcSymbol,
            this.gcSymbolCN,
            this.gcTradingStyle,
            this.gcSymbolGroupID,
            this.gcTradeStatus,
            this.gcSymbolStatus});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView1_CustomDrawCell);
            this.gridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseDown);
            // 
            // gcSymbol
            // 
            resources.ApplyResources(this.gcSymbol, "gcSymbol");
            this.gcSymbol.FieldName = "Symbol";
            this.gcSymbol.Name = "gcSymbol";
            this.gcSymbol.OptionsColumn.AllowEdit = false;
            this.gcSymbol.OptionsColumn.AllowMove = false;
            this.gcSymbol.OptionsColumn.AllowShowHide = false;
            this.gcSymbol.OptionsFilter.AllowAutoFilter = false;
            this.gcSymbol.OptionsFilter.AllowFilter = false;
            // 
            // gcSymbolCN
            // 
            this.gcSymbolCN.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcSymbolCN.AppearanceHeader.GradientMode")));
            this.gcSymbolCN.AppearanceHeader.Image = null;
            this.gcSymbolCN.AppearanceHeader.Options.UseTextOptions = true;
            this.gcSymbolCN.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcSymbolCN, "gcSymbolCN");
            this.gcSymbolCN.FieldName = "SymbolCn";
            this.gcSymbolCN.Name = "gcSymbolCN";
            this.gcSymbolCN.OptionsColumn.AllowEdit = false;
            this.gcSymbolCN.OptionsColumn.AllowMove = false;
            this.gcSymbolCN.OptionsColumn.AllowShowHide = false;
            this.gcSymbolCN.OptionsFilter.AllowAutoFilter = false;
            this.gcSymbolCN.OptionsFilter.AllowFilter = false;
            // 
            // gcTradingStyle
            // 
            this.gcTradingStyle.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcTradingStyle.AppearanceHeader.GradientMode")));
            this.gcTradingStyle.AppearanceHeader.Image = null;
            this.gcTradingStyle.AppearanceHeader.Options.UseTextOptions = true;
            this.gcTradingStyle.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcTradingStyle, "gcTradingStyle");
            this.gcTradingStyle.FieldName = "TradingStyle";
            this.gcTradingStyle.Name = "gcTradingStyle";
            this.gcTradingStyle.OptionsColumn.AllowEdit = false;
            this.gcTradingStyle.OptionsColumn.AllowMove = false;
            this.gcTradingStyle.OptionsColumn.AllowShowHide = false;
            this.gcTradingStyle.OptionsFilter.AllowAutoFilter = false;
            this.gcTradingStyle.OptionsFilter.AllowFilter = false;
            // 
            // gcSymbolGroupID
            // 
            this.gcSymbolGroupID.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcSymbolGroupID.AppearanceHeader.GradientMode")));
            this.gcSymbolGroupID.AppearanceHeader.Image = null;
            this.gcSymbolGroupID.AppearanceHeader.Options.UseTextOptions = true;
            this.gcSymbolGroupID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcSymbolGroupID, "gcSymbolGroupID");
            this.gcSymbolGroupID.FieldName = "SymbolGroup";
            this.gcSymbolGroupID.Name = "gcSymbolGroupID";
            this.gcSymbolGroupID.OptionsColumn.AllowEdit = false;
            this.gcSymbolGroupID.OptionsColumn.AllowMove = false;
            this.gcSymbolGroupID.OptionsColumn.AllowShowHide = false;
            this.gcSymbolGroupID.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcSymbolGroupID.OptionsFilter.AllowAutoFilter = false;
            this.gcSymbolGroupID.OptionsFilter.AllowFilter = false;
            // 
            // gcTradeStatus
            // 
            this.gcTradeStatus.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcTradeStatus.AppearanceHeader.GradientMode")));
            this.gcTradeStatus.AppearanceHeader.Image = null;
            this.gcTradeStatus.AppearanceHeader.Options.UseTextOptions = true;
            this.gcTradeStatus.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcTradeStatus, "gcTradeStatus");
            this.gcTradeStatus.FieldName = "TradeStatus";
            this.gcTradeStatus.Name = "gcTradeStatus";
            this.gcTradeStatus.OptionsColumn.AllowEdit = false;
            this.gcTradeStatus.OptionsColumn.AllowMove = false;
            this.gcTradeStatus.OptionsColumn.AllowShowHide = false;
            this.gcTradeStatus.OptionsFilter.AllowAutoFilter = false;
            this.gcTradeStatus.OptionsFilter.AllowFilter = false;
            // 
            // gcSymbolStatus
            // 
            this.gcSymbolStatus.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcSymbolStatus.AppearanceHeader.GradientMode")));
            this.gcSymbolStatus.AppearanceHeader.Image = null;
            this.gcSymbolStatus.AppearanceHeader.Options.UseTextOptions = true;
            this.gcSymbolStatus.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcSymbolStatus, "gcSymbolStatus");
            this.gcSymbolStatus.FieldName = "SymbolStatus";
            this.gcSymbolStatus.Name = "gcSymbolStatus";
            this.gcSymbolStatus.OptionsColumn.AllowEdit = false;
            this.gcSymbolStatus.OptionsColumn.AllowMove = false;
            this.gcSymbolStatus.OptionsColumn.AllowShowHide = false;
            this.gcSymbolStatus.OptionsFilter.AllowAutoFilter = false;
            this.gcSymbolStatus.OptionsFilter.AllowFilter = false;
            // 
            // ProductDetail
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.tblyDetail);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Font = null;
            this.Name = "ProductDetail";
            this.Load += new System.EventHandler(this.GoodsDetail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.tblyDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btAdd;
        private DevExpress.XtraBars.BarButtonItem btDelete;
        private DevExpress.XtraBars.BarButtonItem btExport;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private System.Windows.Forms.TableLayoutPanel tblyDetail;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gcSymbolCN;
        private DevExpress.XtraGrid.Columns.GridColumn gcTradingStyle;
        private DevExpress.XtraGrid.Columns.GridColumn gcTradeStatus;
        private DevExpress.XtraGrid.Columns.GridColumn gcSymbolStatus;
        private DevExpress.XtraBars.BarButtonItem btUpdate;
        private DevExpress.XtraBars.BarButtonItem btReset;
        private DevExpress.XtraBars.BarButtonItem btSaveSort;
        private DevExpress.XtraBars.BarButtonItem btDown;
        private DevExpress.XtraBars.BarButtonItem btUp;
        private DevExpress.XtraBars.BarStaticItem btSortTitle;
        private DevExpress.XtraGrid.Columns.GridColumn gcSymbol;
        private DevExpress.XtraGrid.Columns.GridColumn gcSymbolGroupID;

    }
}
