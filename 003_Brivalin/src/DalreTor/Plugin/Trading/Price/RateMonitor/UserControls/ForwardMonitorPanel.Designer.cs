namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.UserControls
{
    partial class ForwardMonitorPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ForwardMonitorPanel));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridViewFwd = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colValueDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDays = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAsk = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riicbRight = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imageCollection2 = new DevExpress.Utils.ImageCollection(this.components);
            this.colTop = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riicbTop = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.colBottom = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riicbBottom = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.colLeft = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riicbLeft = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.colFeed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riicbFeed = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riicbStatus = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.colFeedBid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFeedAsk = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBidSpread = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAskSpread = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSwapBid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSwapAsk = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSwapStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riicbSwapStatus = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.colSwapFeed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riicbSwapFeed = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.seSkewValue = new DevExpress.XtraEditors.SpinEdit();
            this.lbcSkewValue = new DevExpress.XtraEditors.LabelControl();
            this.forwardSpotRates1 = new Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.ControlParts.ForwardSpotRates();
            this.forwardRateAjust2 = new Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.ControlParts.ForwardRateAjust();
            this.ceSwapRate = new DevExpress.XtraEditors.CheckEdit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewFwd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicbRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicbTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicbBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicbLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicbFeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicbStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicbSwapStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicbSwapFeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seSkewValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSwapRate.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.gridControl1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.seSkewValue, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbcSkewValue, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.forwardSpotRates1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.forwardRateAjust2, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.ceSwapRate, 6, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // gridControl1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.gridControl1, 8);
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gridViewFwd;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riicbLeft,
            this.riicbTop,
            this.riicbBottom,
            this.riicbRight,
            this.riicbStatus,
            this.riicbFeed,
            this.riicbSwapStatus,
            this.riicbSwapFeed});
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewFwd});
            // 
            // gridViewFwd
            // 
            this.gridViewFwd.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colValueDate,
            this.colDays,
            this.colBid,
            this.colAsk,
            this.colRight,
            this.colTop,
            this.colBottom,
            this.colLeft,
            this.colFeed,
            this.colStatus,
            this.colFeedBid,
            this.colFeedAsk,
            this.colStatus2,
            this.colBidSpread,
            this.colAskSpread,
            this.colSwapBid,
            this.colSwapAsk,
            this.colSwapStatus,
            this.colSwapFeed});
            this.gridViewFwd.GridControl = this.gridControl1;
            this.gridViewFwd.Images = this.imageCollection2;
            this.gridViewFwd.IndicatorWidth = 65;
            this.gridViewFwd.Name = "gridViewFwd";
            this.gridViewFwd.OptionsCustomization.AllowGroup = false;
            this.gridViewFwd.OptionsView.ColumnAutoWidth = false;
            this.gridViewFwd.OptionsView.ShowGroupPanel = false;
            this.gridViewFwd.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewFwd_FocusedRowChanged);
            this.gridViewFwd.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridViewFwd_CustomDrawRowIndicator);
            this.gridViewFwd.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.gridViewFwd_FocusedColumnChanged);
            this.gridViewFwd.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewFwd_CellValueChanged);
            this.gridViewFwd.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewFwd_CustomDrawCell);
            this.gridViewFwd.DoubleClick += new System.EventHandler(this.gridViewFwd_DoubleClick);
            // 
            // colValueDate
            // 
            this.colValueDate.AppearanceCell.Options.UseTextOptions = true;
            this.colValueDate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colValueDate.AppearanceHeader.Options.UseTextOptions = true;
            this.colValueDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colValueDate, "colValueDate");
            this.colValueDate.FieldName = "ValueDate";
            this.colValueDate.Name = "colValueDate";
            this.colValueDate.OptionsColumn.AllowEdit = false;
            this.colValueDate.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colDays
            // 
            this.colDays.AppearanceCell.Options.UseTextOptions = true;
            this.colDays.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDays.AppearanceHeader.Options.UseTextOptions = true;
            this.colDays.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colDays, "colDays");
            this.colDays.FieldName = "Days";
            this.colDays.Name = "colDays";
            this.colDays.OptionsColumn.AllowEdit = false;
            this.colDays.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDays.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            // 
            // colBid
            // 
            this.colBid.AppearanceCell.Options.UseTextOptions = true;
            this.colBid.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colBid.AppearanceHeader.Options.UseTextOptions = true;
            this.colBid.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colBid, "colBid");
            this.colBid.FieldName = "Bid";
            this.colBid.Name = "colBid";
            this.colBid.OptionsColumn.AllowEdit = false;
            this.colBid.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colBid.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            // 
            // colAsk
            // 
            this.colAsk.AppearanceCell.Options.UseTextOptions = true;
            this.colAsk.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colAsk.AppearanceHeader.Options.UseTextOptions = true;
            this.colAsk.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colAsk, "colAsk");
            this.colAsk.FieldName = "Ask";
            this.colAsk.Name = "colAsk";
            this.colAsk.OptionsColumn.AllowEdit = false;
            this.colAsk.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colRight
            // 
            resources.ApplyResources(this.colRight, "colRight");
            this.colRight.ColumnEdit = this.riicbRight;
            this.colRight.FieldName = "Right";
            this.colRight.Name = "colRight";
            this.colRight.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colRight.OptionsColumn.ReadOnly = true;
            // 
            // riicbRight
            // 
            this.riicbRight.Appearance.Options.UseTextOptions = true;
            this.riicbRight.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.riicbRight.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("riicbRight.Buttons"))), resources.GetString("riicbRight.Buttons1"), ((int)(resources.GetObject("riicbRight.Buttons2"))), ((bool)(resources.GetObject("riicbRight.Buttons3"))), ((bool)(resources.GetObject("riicbRight.Buttons4"))), ((bool)(resources.GetObject("riicbRight.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("riicbRight.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("riicbRight.Buttons7"), null, null, ((bool)(resources.GetObject("riicbRight.Buttons8"))))});
            this.riicbRight.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicbRight.Items"), resources.GetString("riicbRight.Items1"), ((int)(resources.GetObject("riicbRight.Items2"))))});
            this.riicbRight.LargeImages = this.imageCollection2;
            this.riicbRight.Name = "riicbRight";
            this.riicbRight.ReadOnly = true;
            this.riicbRight.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.riicbRight.ShowPopupShadow = false;
            this.riicbRight.Click += new System.EventHandler(this.riicbRight_Click);
            // 
            // imageCollection2
            // 
            this.imageCollection2.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection2.ImageStream")));
            // 
            // colTop
            // 
            resources.ApplyResources(this.colTop, "colTop");
            this.colTop.ColumnEdit = this.riicbTop;
            this.colTop.FieldName = "Top";
            this.colTop.Name = "colTop";
            this.colTop.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colTop.OptionsColumn.ReadOnly = true;
            // 
            // riicbTop
            // 
            this.riicbTop.Appearance.Options.UseTextOptions = true;
            this.riicbTop.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.riicbTop.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("riicbTop.Buttons"))), resources.GetString("riicbTop.Buttons1"), ((int)(resources.GetObject("riicbTop.Buttons2"))), ((bool)(resources.GetObject("riicbTop.Buttons3"))), ((bool)(resources.GetObject("riicbTop.Buttons4"))), ((bool)(resources.GetObject("riicbTop.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("riicbTop.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("riicbTop.Buttons7"), null, null, ((bool)(resources.GetObject("riicbTop.Buttons8"))))});
            this.riicbTop.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicbTop.Items"), resources.GetString("riicbTop.Items1"), ((int)(resources.GetObject("riicbTop.Items2"))))});
            this.riicbTop.LargeImages = this.imageCollection2;
            this.riicbTop.Name = "riicbTop";
            this.riicbTop.ReadOnly = true;
            this.riicbTop.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.riicbTop.ShowPopupShadow = false;
            this.riicbTop.Click += new System.EventHandler(this.riicbTop_Click);
            // 
            // colBottom
            // 
            resources.ApplyResources(this.colBottom, "colBottom");
            this.colBottom.ColumnEdit = this.riicbBottom;
            this.colBottom.FieldName = "Bottom";
            this.colBottom.Name = "colBottom";
            this.colBottom.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colBottom.OptionsColumn.ReadOnly = true;
            // 
            // riicbBottom
            // 
            this.riicbBottom.Appearance.Options.UseTextOptions = true;
            this.riicbBottom.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.riicbBottom.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("riicbBottom.Buttons"))), resources.GetString("riicbBottom.Buttons1"), ((int)(resources.GetObject("riicbBottom.Buttons2"))), ((bool)(resources.GetObject("riicbBottom.Buttons3"))), ((bool)(resources.GetObject("riicbBottom.Buttons4"))), ((bool)(resources.GetObject("riicbBottom.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("riicbBottom.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, resources.GetString("riicbBottom.Buttons7"), null, null, ((bool)(resources.GetObject("riicbBottom.Buttons8"))))});
            this.riicbBottom.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicbBottom.Items"), resources.GetString("riicbBottom.Items1"), ((int)(resources.GetObject("riicbBottom.Items2"))))});
            this.riicbBottom.LargeImages = this.imageCollection2;
            this.riicbBottom.Name = "riicbBottom";
            this.riicbBottom.ReadOnly = true;
            this.riicbBottom.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.riicbBottom.ShowPopupShadow = false;
            this.riicbBottom.Click += new System.EventHandler(this.riicbBottom_Click);
            // 
            // colLeft
            // 
            resources.ApplyResources(this.colLeft, "colLeft");
            this.colLeft.ColumnEdit = this.riicbLeft;
            this.colLeft.FieldName = "Left";
            this.colLeft.Name = "colLeft";
            this.colLeft.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colLeft.OptionsColumn.ReadOnly = true;
            // 
            // riicbLeft
            // 
            this.riicbLeft.Appearance.Options.UseTextOptions = true;
            this.riicbLeft.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.riicbLeft.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("riicbLeft.Buttons"))), resources.GetString("riicbLeft.Buttons1"), ((int)(resources.GetObject("riicbLeft.Buttons2"))), ((bool)(resources.GetObject("riicbLeft.Buttons3"))), ((bool)(resources.GetObject("riicbLeft.Buttons4"))), ((bool)(resources.GetObject("riicbLeft.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("riicbLeft.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, resources.GetString("riicbLeft.Buttons7"), null, null, ((bool)(resources.GetObject("riicbLeft.Buttons8"))))});
            this.riicbLeft.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicbLeft.Items"), resources.GetString("riicbLeft.Items1"), ((int)(resources.GetObject("riicbLeft.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicbLeft.Items3"), resources.GetString("riicbLeft.Items4"), ((int)(resources.GetObject("riicbLeft.Items5"))))});
            this.riicbLeft.LargeImages = this.imageCollection2;
            this.riicbLeft.Name = "riicbLeft";
            this.riicbLeft.ReadOnly = true;
            this.riicbLeft.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.riicbLeft.ShowPopupShadow = false;
            this.riicbLeft.Click += new System.EventHandler(this.riicbLeft_Click);
            // 
            // colFeed
            // 
            this.colFeed.AppearanceHeader.Options.UseTextOptions = true;
            this.colFeed.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colFeed, "colFeed");
            this.colFeed.ColumnEdit = this.riicbFeed;
            this.colFeed.FieldName = "Feed";
            this.colFeed.Name = "colFeed";
            this.colFeed.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // riicbFeed
            // 
            this.riicbFeed.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("riicbFeed.Buttons"))), resources.GetString("riicbFeed.Buttons1"), ((int)(resources.GetObject("riicbFeed.Buttons2"))), ((bool)(resources.GetObject("riicbFeed.Buttons3"))), ((bool)(resources.GetObject("riicbFeed.Buttons4"))), ((bool)(resources.GetObject("riicbFeed.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("riicbFeed.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, resources.GetString("riicbFeed.Buttons7"), null, null, ((bool)(resources.GetObject("riicbFeed.Buttons8"))))});
            this.riicbFeed.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicbFeed.Items"), resources.GetString("riicbFeed.Items1"), ((int)(resources.GetObject("riicbFeed.Items2"))))});
            this.riicbFeed.LargeImages = this.imageCollection1;
            this.riicbFeed.Name = "riicbFeed";
            this.riicbFeed.ReadOnly = true;
            this.riicbFeed.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.riicbFeed.ShowPopupShadow = false;
            this.riicbFeed.Click += new System.EventHandler(this.riicbFeed_Click);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // colStatus
            // 
            resources.ApplyResources(this.colStatus, "colStatus");
            this.colStatus.ColumnEdit = this.riicbStatus;
            this.colStatus.FieldName = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // riicbStatus
            // 
            this.riicbStatus.Appearance.Options.UseTextOptions = true;
            this.riicbStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.riicbStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("riicbStatus.Buttons"))), resources.GetString("riicbStatus.Buttons1"), ((int)(resources.GetObject("riicbStatus.Buttons2"))), ((bool)(resources.GetObject("riicbStatus.Buttons3"))), ((bool)(resources.GetObject("riicbStatus.Buttons4"))), ((bool)(resources.GetObject("riicbStatus.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("riicbStatus.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject6, resources.GetString("riicbStatus.Buttons7"), null, null, ((bool)(resources.GetObject("riicbStatus.Buttons8"))))});
            this.riicbStatus.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicbStatus.Items"), resources.GetString("riicbStatus.Items1"), ((int)(resources.GetObject("riicbStatus.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicbStatus.Items3"), resources.GetString("riicbStatus.Items4"), ((int)(resources.GetObject("riicbStatus.Items5"))))});
            this.riicbStatus.LargeImages = this.imageCollection1;
            this.riicbStatus.Name = "riicbStatus";
            this.riicbStatus.ReadOnly = true;
            this.riicbStatus.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.riicbStatus.ShowPopupShadow = false;
            this.riicbStatus.Click += new System.EventHandler(this.riicbStatus_Click);
            // 
            // colFeedBid
            // 
            this.colFeedBid.AppearanceCell.Options.UseTextOptions = true;
            this.colFeedBid.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colFeedBid.AppearanceHeader.Options.UseTextOptions = true;
            this.colFeedBid.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colFeedBid, "colFeedBid");
            this.colFeedBid.FieldName = "FeedBid";
            this.colFeedBid.Name = "colFeedBid";
            this.colFeedBid.OptionsColumn.AllowEdit = false;
            this.colFeedBid.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colFeedAsk
            // 
            this.colFeedAsk.AppearanceCell.Options.UseTextOptions = true;
            this.colFeedAsk.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colFeedAsk.AppearanceHeader.Options.UseTextOptions = true;
            this.colFeedAsk.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colFeedAsk, "colFeedAsk");
            this.colFeedAsk.FieldName = "FeedAsk";
            this.colFeedAsk.Name = "colFeedAsk";
            this.colFeedAsk.OptionsColumn.AllowEdit = false;
            this.colFeedAsk.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colStatus2
            // 
            resources.ApplyResources(this.colStatus2, "colStatus2");
            this.colStatus2.FieldName = "Status";
            this.colStatus2.Name = "colStatus2";
            this.colStatus2.OptionsColumn.AllowEdit = false;
            this.colStatus2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colBidSpread
            // 
            this.colBidSpread.AppearanceHeader.Options.UseTextOptions = true;
            this.colBidSpread.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colBidSpread, "colBidSpread");
            this.colBidSpread.FieldName = "BidSpread";
            this.colBidSpread.Name = "colBidSpread";
            this.colBidSpread.OptionsColumn.AllowEdit = false;
            this.colBidSpread.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colAskSpread
            // 
            this.colAskSpread.AppearanceHeader.Options.UseTextOptions = true;
            this.colAskSpread.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colAskSpread, "colAskSpread");
            this.colAskSpread.FieldName = "AskSpread";
            this.colAskSpread.Name = "colAskSpread";
            this.colAskSpread.OptionsColumn.AllowEdit = false;
            // 
            // colSwapBid
            // 
            this.colSwapBid.AppearanceCell.Options.UseTextOptions = true;
            this.colSwapBid.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colSwapBid.AppearanceHeader.Options.UseTextOptions = true;
            this.colSwapBid.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colSwapBid, "colSwapBid");
            this.colSwapBid.FieldName = "SwapBid";
            this.colSwapBid.Name = "colSwapBid";
            this.colSwapBid.OptionsColumn.AllowEdit = false;
            this.colSwapBid.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colSwapAsk
            // 
            this.colSwapAsk.AppearanceCell.Options.UseTextOptions = true;
            this.colSwapAsk.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colSwapAsk.AppearanceHeader.Options.UseTextOptions = true;
            this.colSwapAsk.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colSwapAsk, "colSwapAsk");
            this.colSwapAsk.FieldName = "SwapAsk";
            this.colSwapAsk.Name = "colSwapAsk";
            this.colSwapAsk.OptionsColumn.AllowEdit = false;
            this.colSwapAsk.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colSwapStatus
            // 
            this.colSwapStatus.ColumnEdit = this.riicbSwapStatus;
            this.colSwapStatus.FieldName = "SwapStatus";
            this.colSwapStatus.Name = "colSwapStatus";
            this.colSwapStatus.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(this.colSwapStatus, "colSwapStatus");
            // 
            // riicbSwapStatus
            // 
            this.riicbSwapStatus.Appearance.Options.UseTextOptions = true;
            this.riicbSwapStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.riicbSwapStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("riicbSwapStatus.Buttons"))), resources.GetString("riicbSwapStatus.Buttons1"), ((int)(resources.GetObject("riicbSwapStatus.Buttons2"))), ((bool)(resources.GetObject("riicbSwapStatus.Buttons3"))), ((bool)(resources.GetObject("riicbSwapStatus.Buttons4"))), ((bool)(resources.GetObject("riicbSwapStatus.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("riicbSwapStatus.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject7, resources.GetString("riicbSwapStatus.Buttons7"), null, null, ((bool)(resources.GetObject("riicbSwapStatus.Buttons8"))))});
            this.riicbSwapStatus.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicbSwapStatus.Items"), resources.GetString("riicbSwapStatus.Items1"), ((int)(resources.GetObject("riicbSwapStatus.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicbSwapStatus.Items3"), resources.GetString("riicbSwapStatus.Items4"), ((int)(resources.GetObject("riicbSwapStatus.Items5"))))});
            this.riicbSwapStatus.LargeImages = this.imageCollection1;
            this.riicbSwapStatus.Name = "riicbSwapStatus";
            this.riicbSwapStatus.ReadOnly = true;
            this.riicbSwapStatus.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.riicbSwapStatus.ShowPopupShadow = false;
            this.riicbSwapStatus.Click += new System.EventHandler(this.riicbSwapStatus_Click);
            // 
            // colSwapFeed
            // 
            this.colSwapFeed.AppearanceHeader.Options.UseTextOptions = true;
            this.colSwapFeed.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSwapFeed.ColumnEdit = this.riicbSwapFeed;
            this.colSwapFeed.FieldName = "SwapFeed";
            this.colSwapFeed.Name = "colSwapFeed";
            this.colSwapFeed.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(this.colSwapFeed, "colSwapFeed");
            // 
            // riicbSwapFeed
            // 
            this.riicbSwapFeed.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("riicbSwapFeed.Buttons"))), resources.GetString("riicbSwapFeed.Buttons1"), ((int)(resources.GetObject("riicbSwapFeed.Buttons2"))), ((bool)(resources.GetObject("riicbSwapFeed.Buttons3"))), ((bool)(resources.GetObject("riicbSwapFeed.Buttons4"))), ((bool)(resources.GetObject("riicbSwapFeed.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("riicbSwapFeed.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject8, resources.GetString("riicbSwapFeed.Buttons7"), null, null, ((bool)(resources.GetObject("riicbSwapFeed.Buttons8"))))});
            this.riicbSwapFeed.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicbSwapFeed.Items"), resources.GetString("riicbSwapFeed.Items1"), ((int)(resources.GetObject("riicbSwapFeed.Items2"))))});
            this.riicbSwapFeed.LargeImages = this.imageCollection1;
            this.riicbSwapFeed.Name = "riicbSwapFeed";
            this.riicbSwapFeed.ReadOnly = true;
            this.riicbSwapFeed.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.riicbSwapFeed.ShowPopupShadow = false;
            this.riicbSwapFeed.Click += new System.EventHandler(this.riicbSwapFeed_Click);
            // 
            // seSkewValue
            // 
            resources.ApplyResources(this.seSkewValue, "seSkewValue");
            this.seSkewValue.Name = "seSkewValue";
            this.seSkewValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seSkewValue.EditValueChanged += new System.EventHandler(this.seSkewValue_EditValueChanged);
            // 
            // lbcSkewValue
            // 
            this.lbcSkewValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lbcSkewValue, "lbcSkewValue");
            this.lbcSkewValue.Name = "lbcSkewValue";
            // 
            // forwardSpotRates1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.forwardSpotRates1, 2);
            resources.ApplyResources(this.forwardSpotRates1, "forwardSpotRates1");
            this.forwardSpotRates1.Name = "forwardSpotRates1";
            this.tableLayoutPanel1.SetRowSpan(this.forwardSpotRates1, 2);
            // 
            // forwardRateAjust2
            // 
            this.forwardRateAjust2.BottomCount = 0;
            this.forwardRateAjust2.LeftCount = 0;
            resources.ApplyResources(this.forwardRateAjust2, "forwardRateAjust2");
            this.forwardRateAjust2.Name = "forwardRateAjust2";
            this.forwardRateAjust2.RightCount = 0;
            this.tableLayoutPanel1.SetRowSpan(this.forwardRateAjust2, 2);
            this.forwardRateAjust2.TopCount = 0;
            this.forwardRateAjust2.Unit = 1;
            this.forwardRateAjust2.Click_Left += new System.EventHandler(this.forwardRateAjust2_Click_Left);
            this.forwardRateAjust2.Click_Right += new System.EventHandler(this.forwardRateAjust2_Click_Right);
            this.forwardRateAjust2.Click_Top += new System.EventHandler(this.forwardRateAjust2_Click_Top);
            this.forwardRateAjust2.Click_Bottom += new System.EventHandler(this.forwardRateAjust2_Click_Bottom);
            // 
            // ceSwapRate
            // 
            resources.ApplyResources(this.ceSwapRate, "ceSwapRate");
            this.ceSwapRate.Name = "ceSwapRate";
            this.ceSwapRate.Properties.Caption = resources.GetString("ceSwapRate.Properties.Caption");
            this.ceSwapRate.CheckedChanged += new System.EventHandler(this.ceSwapRate_CheckedChanged);
            // 
            // ForwardMonitorPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ForwardModifyPanel";
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewFwd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicbRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicbTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicbBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicbLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicbFeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicbStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicbSwapStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicbSwapFeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seSkewValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSwapRate.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewFwd;
        private DevExpress.XtraEditors.SpinEdit seSkewValue;
        private DevExpress.XtraEditors.LabelControl lbcSkewValue;
        private DevExpress.XtraGrid.Columns.GridColumn colValueDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDays;
        private DevExpress.XtraGrid.Columns.GridColumn colBid;
        private DevExpress.XtraGrid.Columns.GridColumn colAsk;
        private DevExpress.XtraGrid.Columns.GridColumn colRight;
        private DevExpress.XtraGrid.Columns.GridColumn colTop;
        private DevExpress.XtraGrid.Columns.GridColumn colBottom;
        private DevExpress.XtraGrid.Columns.GridColumn colLeft;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colFeedBid;
        private DevExpress.XtraGrid.Columns.GridColumn colFeedAsk;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus2;
        private DevExpress.Utils.ImageCollection imageCollection2;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riicbLeft;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riicbTop;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riicbBottom;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riicbRight;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riicbStatus;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.ControlParts.ForwardSpotRates forwardSpotRates1;
        private Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.ControlParts.ForwardRateAjust forwardRateAjust2;
        private DevExpress.XtraGrid.Columns.GridColumn colBidSpread;
        private DevExpress.XtraGrid.Columns.GridColumn colAskSpread;
        private DevExpress.XtraGrid.Columns.GridColumn colFeed;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riicbFeed;
        private DevExpress.XtraGrid.Columns.GridColumn colSwapBid;
        private DevExpress.XtraGrid.Columns.GridColumn colSwapAsk;
        private DevExpress.XtraEditors.CheckEdit ceSwapRate;
        private DevExpress.XtraGrid.Columns.GridColumn colSwapStatus;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riicbSwapStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colSwapFeed;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riicbSwapFeed;
    }
}
