namespace Brivalin.Plugin.Quariro.Rk.NdfFixing
{
    partial class FixingRateProcessUI
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                if (null != this.cmtmForm)
                {
                    this.cmtmForm.Dispose();
                }
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FixingRateProcessUI));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lb_PreExeTime = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lb_LastExeTime = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.Btn_MarketRate = new DevExpress.XtraEditors.SimpleButton();
            this.dateEdit_FixDate = new DevExpress.XtraEditors.DateEdit();
            this.btn_HistoryRate = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Currency = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FloatingRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RateDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RateValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CaptureDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.User = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Status = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ValidationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_Confirm = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControlSpotQuotes = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPair = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSpotBid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRevalRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.checkedComboBox_Folder = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.dateEdit_DealDateStart = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_DealDateEnd = new DevExpress.XtraEditors.DateEdit();
            this.comboBoxEdit_ExeType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_DealIdStart = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_DealIdEnd = new DevExpress.XtraEditors.TextEdit();
            this.panel3 = new System.Windows.Forms.Panel();
            this.Btn_Search = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gc_ProcessDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ExeType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DealId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FixingDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FloatingRateDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_FloatingRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FloatingRateStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FloatingRateValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btn_Excute = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_FixDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_FixDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSpotQuotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBox_Folder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_DealDateStart.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_DealDateStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_DealDateEnd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_DealDateEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ExeType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DealIdStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DealIdEnd.Properties)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            this.SuspendLayout();
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "00902.ico");
            this.imageCollection1.Images.SetKeyName(1, "01020.ico");
            this.imageCollection1.Images.SetKeyName(2, "01075.ico");
            this.imageCollection1.Images.SetKeyName(3, "03989.ico");
            this.imageCollection1.Images.SetKeyName(4, "06843.ico");
            this.imageCollection1.Images.SetKeyName(5, "01922.ico");
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.xtraTabControl1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.btn_Excute, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lb_PreExeTime);
            this.panel1.Controls.Add(this.labelControl3);
            this.panel1.Controls.Add(this.lb_LastExeTime);
            this.panel1.Controls.Add(this.labelControl1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // lb_PreExeTime
            // 
            resources.ApplyResources(this.lb_PreExeTime, "lb_PreExeTime");
            this.lb_PreExeTime.Name = "lb_PreExeTime";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // lb_LastExeTime
            // 
            resources.ApplyResources(this.lb_LastExeTime, "lb_LastExeTime");
            this.lb_LastExeTime.Name = "lb_LastExeTime";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.Btn_MarketRate);
            this.panel2.Controls.Add(this.dateEdit_FixDate);
            this.panel2.Controls.Add(this.btn_HistoryRate);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // Btn_MarketRate
            // 
            this.Btn_MarketRate.ImageIndex = 2;
            this.Btn_MarketRate.ImageList = this.imageCollection1;
            resources.ApplyResources(this.Btn_MarketRate, "Btn_MarketRate");
            this.Btn_MarketRate.Name = "Btn_MarketRate";
            // 
            // dateEdit_FixDate
            // 
            this.dateEdit_FixDate.EditValue = null;
            resources.ApplyResources(this.dateEdit_FixDate, "dateEdit_FixDate");
            this.dateEdit_FixDate.Name = "dateEdit_FixDate";
            this.dateEdit_FixDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dateEdit_FixDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_FixDate.Properties.Buttons"))))});
            this.dateEdit_FixDate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.dateEdit_FixDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // btn_HistoryRate
            // 
            resources.ApplyResources(this.btn_HistoryRate, "btn_HistoryRate");
            this.btn_HistoryRate.ImageIndex = 1;
            this.btn_HistoryRate.ImageList = this.imageCollection1;
            this.btn_HistoryRate.Name = "btn_HistoryRate";
            // 
            // xtraTabControl1
            // 
            resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage3,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.gridControl1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            // 
            // gridControl1
            // 
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1});
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.Currency,
            this.FloatingRate,
            this.RateDate,
            this.RateValue,
            this.CaptureDate,
            this.User,
            this.Status,
            this.ValidationDate,
            this.gc_Confirm});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.GroupCount = 1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn1, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "Ccy";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            // 
            // Currency
            // 
            this.Currency.AppearanceHeader.Options.UseTextOptions = true;
            this.Currency.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.Currency, "Currency");
            this.Currency.FieldName = "Currency";
            this.Currency.Name = "Currency";
            this.Currency.OptionsColumn.AllowEdit = false;
            this.Currency.OptionsColumn.AllowMove = false;
            this.Currency.OptionsColumn.FixedWidth = true;
            // 
            // FloatingRate
            // 
            this.FloatingRate.AppearanceHeader.Options.UseTextOptions = true;
            this.FloatingRate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.FloatingRate, "FloatingRate");
            this.FloatingRate.FieldName = "FloatingRate";
            this.FloatingRate.Name = "FloatingRate";
            this.FloatingRate.OptionsColumn.AllowEdit = false;
            this.FloatingRate.OptionsColumn.AllowMove = false;
            this.FloatingRate.OptionsColumn.FixedWidth = true;
            // 
            // RateDate
            // 
            this.RateDate.AppearanceHeader.Options.UseTextOptions = true;
            this.RateDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.RateDate, "RateDate");
            this.RateDate.FieldName = "RateDate";
            this.RateDate.Name = "RateDate";
            this.RateDate.OptionsColumn.AllowEdit = false;
            this.RateDate.OptionsColumn.AllowMove = false;
            this.RateDate.OptionsColumn.FixedWidth = true;
            // 
            // RateValue
            // 
            this.RateValue.AppearanceHeader.Options.UseTextOptions = true;
            this.RateValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.RateValue, "RateValue");
            this.RateValue.FieldName = "RateValue";
            this.RateValue.Name = "RateValue";
            this.RateValue.OptionsColumn.AllowMove = false;
            this.RateValue.OptionsColumn.FixedWidth = true;
            // 
            // CaptureDate
            // 
            this.CaptureDate.AppearanceHeader.Options.UseTextOptions = true;
            this.CaptureDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.CaptureDate, "CaptureDate");
            this.CaptureDate.FieldName = "CaptureDate";
            this.CaptureDate.Name = "CaptureDate";
            this.CaptureDate.OptionsColumn.AllowEdit = false;
            this.CaptureDate.OptionsColumn.AllowMove = false;
            this.CaptureDate.OptionsColumn.FixedWidth = true;
            // 
            // User
            // 
            this.User.AppearanceHeader.Options.UseTextOptions = true;
            this.User.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.User, "User");
            this.User.FieldName = "User";
            this.User.Name = "User";
            this.User.OptionsColumn.AllowEdit = false;
            this.User.OptionsColumn.AllowMove = false;
            this.User.OptionsColumn.FixedWidth = true;
            // 
            // Status
            // 
            this.Status.AppearanceHeader.Options.UseTextOptions = true;
            this.Status.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.Status, "Status");
            this.Status.FieldName = "Status";
            this.Status.Name = "Status";
            this.Status.OptionsColumn.AllowEdit = false;
            this.Status.OptionsColumn.AllowMove = false;
            this.Status.OptionsColumn.FixedWidth = true;
            // 
            // ValidationDate
            // 
            this.ValidationDate.AppearanceHeader.Options.UseTextOptions = true;
            this.ValidationDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.ValidationDate, "ValidationDate");
            this.ValidationDate.FieldName = "ValidationDate";
            this.ValidationDate.Name = "ValidationDate";
            this.ValidationDate.OptionsColumn.AllowEdit = false;
            this.ValidationDate.OptionsColumn.AllowMove = false;
            this.ValidationDate.OptionsColumn.FixedWidth = true;
            // 
            // gc_Confirm
            // 
            this.gc_Confirm.AppearanceCell.Options.UseTextOptions = true;
            this.gc_Confirm.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gc_Confirm.ColumnEdit = this.repositoryItemButtonEdit1;
            this.gc_Confirm.Name = "gc_Confirm";
            this.gc_Confirm.OptionsColumn.AllowMove = false;
            this.gc_Confirm.OptionsColumn.FixedWidth = true;
            resources.ApplyResources(this.gc_Confirm, "gc_Confirm");
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.Appearance.Options.UseTextOptions = true;
            this.repositoryItemButtonEdit1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.repositoryItemButtonEdit1, "repositoryItemButtonEdit1");
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonEdit1.Buttons"))), resources.GetString("repositoryItemButtonEdit1.Buttons1"), ((int)(resources.GetObject("repositoryItemButtonEdit1.Buttons2"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons3"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons4"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("repositoryItemButtonEdit1.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("repositoryItemButtonEdit1.Buttons7"), null, null, ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons8"))))});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.gridControlSpotQuotes);
            this.xtraTabPage3.Name = "xtraTabPage3";
            resources.ApplyResources(this.xtraTabPage3, "xtraTabPage3");
            // 
            // gridControlSpotQuotes
            // 
            resources.ApplyResources(this.gridControlSpotQuotes, "gridControlSpotQuotes");
            this.gridControlSpotQuotes.MainView = this.gridView2;
            this.gridControlSpotQuotes.Name = "gridControlSpotQuotes";
            this.gridControlSpotQuotes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPair,
            this.colSpotBid,
            this.colRevalRate});
            this.gridView2.GridControl = this.gridControlSpotQuotes;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colPair, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colPair
            // 
            this.colPair.AppearanceHeader.Options.UseTextOptions = true;
            this.colPair.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colPair, "colPair");
            this.colPair.FieldName = "Pair";
            this.colPair.Name = "colPair";
            this.colPair.OptionsColumn.AllowEdit = false;
            // 
            // colSpotBid
            // 
            this.colSpotBid.AppearanceHeader.Options.UseTextOptions = true;
            this.colSpotBid.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colSpotBid, "colSpotBid");
            this.colSpotBid.FieldName = "FixingSource";
            this.colSpotBid.Name = "colSpotBid";
            this.colSpotBid.OptionsColumn.AllowEdit = false;
            // 
            // colRevalRate
            // 
            this.colRevalRate.AppearanceCell.Options.UseTextOptions = true;
            this.colRevalRate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colRevalRate.AppearanceHeader.Options.UseTextOptions = true;
            this.colRevalRate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colRevalRate, "colRevalRate");
            this.colRevalRate.FieldName = "Rate";
            this.colRevalRate.Name = "colRevalRate";
            this.colRevalRate.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.tableLayoutPanel2);
            this.xtraTabPage2.Name = "xtraTabPage2";
            resources.ApplyResources(this.xtraTabPage2, "xtraTabPage2");
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.labelControl5, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl6, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelControl7, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.labelControl9, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelControl10, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelControl11, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.checkedComboBox_Folder, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.dateEdit_DealDateStart, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.dateEdit_DealDateEnd, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.comboBoxEdit_ExeType, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.textEdit_DealIdStart, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.textEdit_DealIdEnd, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel3, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.gridControl2, 0, 5);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // checkedComboBox_Folder
            // 
            resources.ApplyResources(this.checkedComboBox_Folder, "checkedComboBox_Folder");
            this.tableLayoutPanel2.SetColumnSpan(this.checkedComboBox_Folder, 3);
            this.checkedComboBox_Folder.Name = "checkedComboBox_Folder";
            this.checkedComboBox_Folder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("checkedComboBox_Folder.Properties.Buttons"))))});
            // 
            // dateEdit_DealDateStart
            // 
            resources.ApplyResources(this.dateEdit_DealDateStart, "dateEdit_DealDateStart");
            this.dateEdit_DealDateStart.EditValue = null;
            this.dateEdit_DealDateStart.Name = "dateEdit_DealDateStart";
            this.dateEdit_DealDateStart.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dateEdit_DealDateStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_DealDateStart.Properties.Buttons"))))});
            this.dateEdit_DealDateStart.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.dateEdit_DealDateStart.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // dateEdit_DealDateEnd
            // 
            resources.ApplyResources(this.dateEdit_DealDateEnd, "dateEdit_DealDateEnd");
            this.dateEdit_DealDateEnd.EditValue = null;
            this.dateEdit_DealDateEnd.Name = "dateEdit_DealDateEnd";
            this.dateEdit_DealDateEnd.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dateEdit_DealDateEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_DealDateEnd.Properties.Buttons"))))});
            this.dateEdit_DealDateEnd.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.dateEdit_DealDateEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // comboBoxEdit_ExeType
            // 
            resources.ApplyResources(this.comboBoxEdit_ExeType, "comboBoxEdit_ExeType");
            this.comboBoxEdit_ExeType.Name = "comboBoxEdit_ExeType";
            this.comboBoxEdit_ExeType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_ExeType.Properties.Buttons"))))});
            this.comboBoxEdit_ExeType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // textEdit_DealIdStart
            // 
            resources.ApplyResources(this.textEdit_DealIdStart, "textEdit_DealIdStart");
            this.textEdit_DealIdStart.Name = "textEdit_DealIdStart";
            this.textEdit_DealIdStart.Properties.Mask.EditMask = resources.GetString("textEdit_DealIdStart.Properties.Mask.EditMask");
            this.textEdit_DealIdStart.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_DealIdStart.Properties.Mask.MaskType")));
            this.textEdit_DealIdStart.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEdit_DealIdStart.Properties.Mask.ShowPlaceHolders")));
            // 
            // textEdit_DealIdEnd
            // 
            resources.ApplyResources(this.textEdit_DealIdEnd, "textEdit_DealIdEnd");
            this.textEdit_DealIdEnd.Name = "textEdit_DealIdEnd";
            this.textEdit_DealIdEnd.Properties.Mask.EditMask = resources.GetString("textEdit_DealIdEnd.Properties.Mask.EditMask");
            this.textEdit_DealIdEnd.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_DealIdEnd.Properties.Mask.MaskType")));
            // 
            // panel3
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.panel3, 4);
            this.panel3.Controls.Add(this.Btn_Search);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // Btn_Search
            // 
            resources.ApplyResources(this.Btn_Search, "Btn_Search");
            this.Btn_Search.ImageIndex = 5;
            this.Btn_Search.ImageList = this.imageCollection1;
            this.Btn_Search.Name = "Btn_Search";
            // 
            // gridControl2
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.gridControl2, 4);
            resources.ApplyResources(this.gridControl2, "gridControl2");
            this.gridControl2.MainView = this.gridView3;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView3});
            // 
            // gridView3
            // 
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gc_ProcessDate,
            this.ExeType,
            this.DealId,
            this.FixingDate,
            this.FloatingRateDate,
            this.gc_FloatingRate,
            this.FloatingRateStatus,
            this.FloatingRateValue});
            this.gridView3.GridControl = this.gridControl2;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsView.ShowGroupPanel = false;
            // 
            // gc_ProcessDate
            // 
            this.gc_ProcessDate.AppearanceHeader.Options.UseTextOptions = true;
            this.gc_ProcessDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gc_ProcessDate, "gc_ProcessDate");
            this.gc_ProcessDate.FieldName = "ProcessDate";
            this.gc_ProcessDate.Name = "gc_ProcessDate";
            this.gc_ProcessDate.OptionsColumn.AllowEdit = false;
            this.gc_ProcessDate.OptionsColumn.AllowMove = false;
            this.gc_ProcessDate.OptionsColumn.FixedWidth = true;
            // 
            // ExeType
            // 
            this.ExeType.AppearanceHeader.Options.UseTextOptions = true;
            this.ExeType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.ExeType, "ExeType");
            this.ExeType.FieldName = "ExeType";
            this.ExeType.Name = "ExeType";
            this.ExeType.OptionsColumn.AllowEdit = false;
            this.ExeType.OptionsColumn.AllowMove = false;
            this.ExeType.OptionsColumn.FixedWidth = true;
            // 
            // DealId
            // 
            this.DealId.AppearanceHeader.Options.UseTextOptions = true;
            this.DealId.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.DealId, "DealId");
            this.DealId.FieldName = "DealId";
            this.DealId.Name = "DealId";
            this.DealId.OptionsColumn.AllowEdit = false;
            this.DealId.OptionsColumn.AllowMove = false;
            this.DealId.OptionsColumn.FixedWidth = true;
            // 
            // FixingDate
            // 
            this.FixingDate.AppearanceHeader.Options.UseTextOptions = true;
            this.FixingDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.FixingDate, "FixingDate");
            this.FixingDate.FieldName = "FixingDate";
            this.FixingDate.Name = "FixingDate";
            this.FixingDate.OptionsColumn.AllowEdit = false;
            this.FixingDate.OptionsColumn.AllowMove = false;
            this.FixingDate.OptionsColumn.FixedWidth = true;
            // 
            // FloatingRateDate
            // 
            this.FloatingRateDate.AppearanceHeader.Options.UseTextOptions = true;
            this.FloatingRateDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.FloatingRateDate, "FloatingRateDate");
            this.FloatingRateDate.FieldName = "FloatingRateDate";
            this.FloatingRateDate.Name = "FloatingRateDate";
            this.FloatingRateDate.OptionsColumn.AllowEdit = false;
            this.FloatingRateDate.OptionsColumn.AllowMove = false;
            this.FloatingRateDate.OptionsColumn.FixedWidth = true;
            // 
            // gc_FloatingRate
            // 
            this.gc_FloatingRate.AppearanceHeader.Options.UseTextOptions = true;
            this.gc_FloatingRate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gc_FloatingRate, "gc_FloatingRate");
            this.gc_FloatingRate.FieldName = "FloatingRate";
            this.gc_FloatingRate.Name = "gc_FloatingRate";
            this.gc_FloatingRate.OptionsColumn.AllowEdit = false;
            this.gc_FloatingRate.OptionsColumn.AllowMove = false;
            this.gc_FloatingRate.OptionsColumn.FixedWidth = true;
            // 
            // FloatingRateStatus
            // 
            this.FloatingRateStatus.AppearanceHeader.Options.UseTextOptions = true;
            this.FloatingRateStatus.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.FloatingRateStatus, "FloatingRateStatus");
            this.FloatingRateStatus.FieldName = "FloatingRateStatus";
            this.FloatingRateStatus.Name = "FloatingRateStatus";
            this.FloatingRateStatus.OptionsColumn.AllowEdit = false;
            this.FloatingRateStatus.OptionsColumn.AllowMove = false;
            this.FloatingRateStatus.OptionsColumn.FixedWidth = true;
            // 
            // FloatingRateValue
            // 
            this.FloatingRateValue.AppearanceHeader.Options.UseTextOptions = true;
            this.FloatingRateValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.FloatingRateValue, "FloatingRateValue");
            this.FloatingRateValue.FieldName = "FloatingRateValue";
            this.FloatingRateValue.Name = "FloatingRateValue";
            this.FloatingRateValue.OptionsColumn.AllowEdit = false;
            this.FloatingRateValue.OptionsColumn.AllowMove = false;
            this.FloatingRateValue.OptionsColumn.FixedWidth = true;
            // 
            // btn_Excute
            // 
            resources.ApplyResources(this.btn_Excute, "btn_Excute");
            this.btn_Excute.ImageIndex = 0;
            this.btn_Excute.ImageList = this.imageCollection1;
            this.btn_Excute.Name = "btn_Excute";
            // 
            // FixingRateProcessUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FixingRateProcessUI";
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_FixDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_FixDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSpotQuotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBox_Folder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_DealDateStart.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_DealDateStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_DealDateEnd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_DealDateEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ExeType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DealIdStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DealIdEnd.Properties)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.Utils.ImageCollection imageCollection1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraEditors.LabelControl lb_LastExeTime;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lb_PreExeTime;
        private DevExpress.XtraEditors.SimpleButton btn_HistoryRate;
        private DevExpress.XtraEditors.DateEdit dateEdit_FixDate;
        private DevExpress.XtraEditors.SimpleButton Btn_MarketRate;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBox_Folder;
        private DevExpress.XtraEditors.DateEdit dateEdit_DealDateStart;
        private DevExpress.XtraEditors.DateEdit dateEdit_DealDateEnd;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_ExeType;
        private DevExpress.XtraEditors.TextEdit textEdit_DealIdStart;
        private DevExpress.XtraEditors.TextEdit textEdit_DealIdEnd;
        private System.Windows.Forms.Panel panel3;
        private DevExpress.XtraEditors.SimpleButton Btn_Search;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gc_ProcessDate;
        private DevExpress.XtraGrid.Columns.GridColumn ExeType;
        private DevExpress.XtraGrid.Columns.GridColumn DealId;
        private DevExpress.XtraGrid.Columns.GridColumn FixingDate;
        private DevExpress.XtraGrid.Columns.GridColumn FloatingRateDate;
        private DevExpress.XtraGrid.Columns.GridColumn gc_FloatingRate;
        private DevExpress.XtraGrid.Columns.GridColumn FloatingRateStatus;
        private DevExpress.XtraGrid.Columns.GridColumn FloatingRateValue;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn Currency;
        private DevExpress.XtraGrid.Columns.GridColumn FloatingRate;
        private DevExpress.XtraGrid.Columns.GridColumn RateDate;
        private DevExpress.XtraGrid.Columns.GridColumn RateValue;
        private DevExpress.XtraGrid.Columns.GridColumn CaptureDate;
        private DevExpress.XtraGrid.Columns.GridColumn User;
        private DevExpress.XtraGrid.Columns.GridColumn Status;
        private DevExpress.XtraGrid.Columns.GridColumn ValidationDate;
        private DevExpress.XtraEditors.SimpleButton btn_Excute;
        private DevExpress.XtraGrid.Columns.GridColumn gc_Confirm;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraGrid.GridControl gridControlSpotQuotes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colPair;
        private DevExpress.XtraGrid.Columns.GridColumn colSpotBid;
        private DevExpress.XtraGrid.Columns.GridColumn colRevalRate;
    }
}
