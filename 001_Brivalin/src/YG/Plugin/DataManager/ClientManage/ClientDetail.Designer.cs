namespace Brivalin.YG.Plugin.DataManager.ClientManage
{
    partial class ClientDetail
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientDetail));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.btAdd = new DevExpress.XtraBars.BarButtonItem();
            this.btUpdate = new DevExpress.XtraBars.BarButtonItem();
            this.btDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btPassword = new DevExpress.XtraBars.BarButtonItem();
            this.btFlowPwd = new DevExpress.XtraBars.BarButtonItem();
            this.btExport = new DevExpress.XtraBars.BarButtonItem();
            this.btRecover = new DevExpress.XtraBars.BarButtonItem();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcAccount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAccountName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcParentCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcClientStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcIDType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcIDNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCreateDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSign = new DevExpress.XtraGrid.Columns.GridColumn();
            this.operation = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.operation)).BeginInit();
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
            this.btUpdate,
            this.btDelete,
            this.btPassword,
            this.btExport,
            this.btFlowPwd,
            this.btRecover});
            this.barManager1.MaxItemId = 8;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btAdd, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btUpdate, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btDelete, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btPassword, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btFlowPwd, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btExport, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btRecover, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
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
            this.btAdd.Id = 0;
            this.btAdd.ImageIndex = 0;
            this.btAdd.Name = "btAdd";
            this.btAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btAdd_ItemClick);
            // 
            // btUpdate
            // 
            this.btUpdate.AccessibleDescription = null;
            this.btUpdate.AccessibleName = null;
            resources.ApplyResources(this.btUpdate, "btUpdate");
            this.btUpdate.Id = 1;
            this.btUpdate.ImageIndex = 2;
            this.btUpdate.Name = "btUpdate";
            this.btUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btUpdate_ItemClick);
            // 
            // btDelete
            // 
            this.btDelete.AccessibleDescription = null;
            this.btDelete.AccessibleName = null;
            resources.ApplyResources(this.btDelete, "btDelete");
            this.btDelete.Id = 2;
            this.btDelete.ImageIndex = 1;
            this.btDelete.Name = "btDelete";
            this.btDelete.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btDelete_ItemClick);
            // 
            // btPassword
            // 
            this.btPassword.AccessibleDescription = null;
            this.btPassword.AccessibleName = null;
            resources.ApplyResources(this.btPassword, "btPassword");
            this.btPassword.Id = 3;
            this.btPassword.ImageIndex = 6;
            this.btPassword.Name = "btPassword";
            this.btPassword.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btPassword_ItemClick);
            // 
            // btFlowPwd
            // 
            this.btFlowPwd.AccessibleDescription = null;
            this.btFlowPwd.AccessibleName = null;
            resources.ApplyResources(this.btFlowPwd, "btFlowPwd");
            this.btFlowPwd.Enabled = false;
            this.btFlowPwd.Id = 6;
            this.btFlowPwd.ImageIndex = 6;
            this.btFlowPwd.Name = "btFlowPwd";
            this.btFlowPwd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btFlowPwd_ItemClick);
            // 
            // btExport
            // 
            this.btExport.AccessibleDescription = null;
            this.btExport.AccessibleName = null;
            resources.ApplyResources(this.btExport, "btExport");
            this.btExport.Enabled = false;
            this.btExport.Id = 4;
            this.btExport.ImageIndex = 5;
            this.btExport.Name = "btExport";
            this.btExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btExport_ItemClick);
            // 
            // btRecover
            // 
            this.btRecover.AccessibleDescription = null;
            this.btRecover.AccessibleName = null;
            resources.ApplyResources(this.btRecover, "btRecover");
            this.btRecover.Enabled = false;
            this.btRecover.Id = 7;
            this.btRecover.ImageIndex = 7;
            this.btRecover.Name = "btRecover";
            this.btRecover.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btRecover.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btRecover_ItemClick);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "insert.ico");
            this.imageCollection1.Images.SetKeyName(1, "delete.ico");
            this.imageCollection1.Images.SetKeyName(2, "update.ico");
            this.imageCollection1.Images.SetKeyName(3, "search.ico");
            this.imageCollection1.Images.SetKeyName(4, "save.ico");
            this.imageCollection1.Images.SetKeyName(5, "export.ico");
            this.imageCollection1.Images.SetKeyName(6, "password.ico");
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
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.operation});
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControl1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridControl1_MouseDoubleClick);
            // 
            // gridView1
            // 
            resources.ApplyResources(this.gridView1, "gridView1");
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcAccount,
            this.gcAccountName,
            this.gcParentCode,
            this.gcClientStatus,
            this.gcIDType,
            this.gcIDNumber,
            this.gcCreateDate,
            this.gcSign});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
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
            this.gcAccount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // gcAccountName
            // 
            this.gcAccountName.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcAccountName.AppearanceHeader.GradientMode")));
            this.gcAccountName.AppearanceHeader.Image = null;
            this.gcAccountName.AppearanceHeader.Options.UseTextOptions = true;
            this.gcAccountName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcAccountName, "gcAccountName");
            this.gcAccountName.FieldName = "AccountName";
            this.gcAccountName.Name = "gcAccountName";
            this.gcAccountName.OptionsColumn.AllowEdit = false;
            this.gcAccountName.OptionsColumn.AllowMove = false;
            this.gcAccountName.OptionsColumn.AllowShowHide = false;
            this.gcAccountName.OptionsFilter.AllowAutoFilter = false;
            this.gcAccountName.OptionsFilter.AllowFilter = false;
            // 
            // gcParentCode
            // 
            this.gcParentCode.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcParentCode.AppearanceHeader.GradientMode")));
            this.gcParentCode.AppearanceHeader.Image = null;
            this.gcParentCode.AppearanceHeader.Options.UseTextOptions = true;
            this.gcParentCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcParentCode, "gcParentCode");
            this.gcParentCode.FieldName = "ParentCode";
            this.gcParentCode.Name = "gcParentCode";
            this.gcParentCode.OptionsColumn.AllowEdit = false;
            this.gcParentCode.OptionsColumn.AllowMove = false;
            this.gcParentCode.OptionsColumn.AllowShowHide = false;
            this.gcParentCode.OptionsFilter.AllowAutoFilter = false;
            this.gcParentCode.OptionsFilter.AllowFilter = false;
            // 
            // gcClientStatus
            // 
            this.gcClientStatus.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcClientStatus.AppearanceHeader.GradientMode")));
            this.gcClientStatus.AppearanceHeader.Image = null;
            this.gcClientStatus.AppearanceHeader.Options.UseTextOptions = true;
            this.gcClientStatus.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcClientStatus, "gcClientStatus");
            this.gcClientStatus.FieldName = "ClientStatus";
            this.gcClientStatus.Name = "gcClientStatus";
            this.gcClientStatus.OptionsColumn.AllowEdit = false;
            this.gcClientStatus.OptionsColumn.AllowMove = false;
            this.gcClientStatus.OptionsColumn.AllowShowHide = false;
            this.gcClientStatus.OptionsFilter.AllowAutoFilter = false;
            this.gcClientStatus.OptionsFilter.AllowFilter = false;
            // 
            // gcIDType
            // 
            this.gcIDType.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcIDType.AppearanceHeader.GradientMode")));
            this.gcIDType.AppearanceHeader.Image = null;
            this.gcIDType.AppearanceHeader.Options.UseTextOptions = true;
            this.gcIDType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcIDType, "gcIDType");
            this.gcIDType.FieldName = "IdType";
            this.gcIDType.Name = "gcIDType";
            this.gcIDType.OptionsColumn.AllowEdit = false;
            this.gcIDType.OptionsColumn.AllowMove = false;
            this.gcIDType.OptionsColumn.AllowShowHide = false;
            this.gcIDType.OptionsFilter.AllowAutoFilter = false;
            this.gcIDType.OptionsFilter.AllowFilter = false;
            // 
            // gcIDNumber
            // 
            this.gcIDNumber.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcIDNumber.AppearanceHeader.GradientMode")));
            this.gcIDNumber.AppearanceHeader.Image = null;
            this.gcIDNumber.AppearanceHeader.Options.UseTextOptions = true;
            this.gcIDNumber.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcIDNumber, "gcIDNumber");
            this.gcIDNumber.FieldName = "IdNumber";
            this.gcIDNumber.Name = "gcIDNumber";
            this.gcIDNumber.OptionsColumn.AllowEdit = false;
            this.gcIDNumber.OptionsColumn.AllowMove = false;
            this.gcIDNumber.OptionsColumn.AllowShowHide = false;
            this.gcIDNumber.OptionsFilter.AllowAutoFilter = false;
            this.gcIDNumber.OptionsFilter.AllowFilter = false;
            // 
            // gcCreateDate
            // 
            this.gcCreateDate.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcCreateDate.AppearanceCell.GradientMode")));
            this.gcCreateDate.AppearanceCell.Image = null;
            this.gcCreateDate.AppearanceCell.Options.UseTextOptions = true;
            this.gcCreateDate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcCreateDate.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gcCreateDate.AppearanceHeader.GradientMode")));
            this.gcCreateDate.AppearanceHeader.Image = null;
            this.gcCreateDate.AppearanceHeader.Options.UseTextOptions = true;
            this.gcCreateDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcCreateDate, "gcCreateDate");
            this.gcCreateDate.FieldName = "CreateDate";
            this.gcCreateDate.Name = "gcCreateDate";
            this.gcCreateDate.OptionsColumn.AllowEdit = false;
            this.gcCreateDate.OptionsColumn.AllowMove = false;
            this.gcCreateDate.OptionsColumn.AllowShowHide = false;
            this.gcCreateDate.OptionsFilter.AllowAutoFilter = false;
            this.gcCreateDate.OptionsFilter.AllowFilter = false;
            // 
            // gcSign
            // 
            resources.ApplyResources(this.gcSign, "gcSign");
            this.gcSign.ColumnEdit = this.operation;
            this.gcSign.Name = "gcSign";
            this.gcSign.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // operation
            // 
            this.operation.AccessibleDescription = null;
            this.operation.AccessibleName = null;
            this.operation.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("operation.Appearance.ForeColor")));
            this.operation.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("operation.Appearance.GradientMode")));
            this.operation.Appearance.Image = null;
            this.operation.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.operation, "operation");
            resources.ApplyResources(serializableAppearanceObject1, "serializableAppearanceObject1");
            serializableAppearanceObject1.Image = null;
            serializableAppearanceObject1.Options.UseFont = true;
            serializableAppearanceObject1.Options.UseForeColor = true;
            resources.ApplyResources(serializableAppearanceObject2, "serializableAppearanceObject2");
            serializableAppearanceObject2.Image = null;
            serializableAppearanceObject2.Options.UseFont = true;
            serializableAppearanceObject2.Options.UseForeColor = true;
            this.operation.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("operation.Buttons"))), resources.GetString("operation.Buttons1"), ((int)(resources.GetObject("operation.Buttons2"))), ((bool)(resources.GetObject("operation.Buttons3"))), ((bool)(resources.GetObject("operation.Buttons4"))), ((bool)(resources.GetObject("operation.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("operation.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("operation.Buttons7"), resources.GetString("operation.Buttons8"), null, ((bool)(resources.GetObject("operation.Buttons9")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("operation.Buttons10"))), resources.GetString("operation.Buttons11"), ((int)(resources.GetObject("operation.Buttons12"))), ((bool)(resources.GetObject("operation.Buttons13"))), ((bool)(resources.GetObject("operation.Buttons14"))), ((bool)(resources.GetObject("operation.Buttons15"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("operation.Buttons16"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("operation.Buttons17"), resources.GetString("operation.Buttons18"), null, ((bool)(resources.GetObject("operation.Buttons19"))))});
            this.operation.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("operation.Mask.AutoComplete")));
            this.operation.Mask.BeepOnError = ((bool)(resources.GetObject("operation.Mask.BeepOnError")));
            this.operation.Mask.EditMask = resources.GetString("operation.Mask.EditMask");
            this.operation.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("operation.Mask.IgnoreMaskBlank")));
            this.operation.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("operation.Mask.MaskType")));
            this.operation.Mask.PlaceHolder = ((char)(resources.GetObject("operation.Mask.PlaceHolder")));
            this.operation.Mask.SaveLiteral = ((bool)(resources.GetObject("operation.Mask.SaveLiteral")));
            this.operation.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("operation.Mask.ShowPlaceHolders")));
            this.operation.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("operation.Mask.UseMaskAsDisplayFormat")));
            this.operation.Name = "operation";
            this.operation.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.operation.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.operation_ButtonClick);
            // 
            // ClientDetail
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ClientDetail";
            this.Load += new System.EventHandler(this.ClientDetail_Load);
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.gridControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.operation)).EndInit();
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
        private DevExpress.XtraBars.BarButtonItem btUpdate;
        private DevExpress.XtraBars.BarButtonItem btDelete;
        private DevExpress.XtraBars.BarButtonItem btPassword;
        private DevExpress.XtraBars.BarButtonItem btExport;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gcAccount;
        private DevExpress.XtraGrid.Columns.GridColumn gcAccountName;
        private DevExpress.XtraGrid.Columns.GridColumn gcParentCode;
        private DevExpress.XtraGrid.Columns.GridColumn gcClientStatus;
        private DevExpress.XtraGrid.Columns.GridColumn gcIDType;
        private DevExpress.XtraGrid.Columns.GridColumn gcIDNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gcCreateDate;
        private DevExpress.XtraBars.BarButtonItem btFlowPwd;
        private DevExpress.XtraBars.BarButtonItem btRecover;
        private DevExpress.XtraGrid.Columns.GridColumn gcSign;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit operation;
    }
}
