namespace Brivalin.Plugin.Quariro.Utilities.MsgCenter {
    public partial class MsgCenterGUI {
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit startDateEdt;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.DateEdit endDateEdt;
        private DevExpress.XtraEditors.SimpleButton btnSearch;
        private DevExpress.Utils.ImageCollection imgCollection;
        private DevExpress.XtraGrid.GridControl gdMsg;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMsg;
        private DevExpress.XtraGrid.Columns.GridColumn colAttatchment;
        private DevExpress.XtraGrid.Columns.GridColumn colCheckFlag;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraGrid.Columns.GridColumn colCaption;
        private DevExpress.XtraGrid.Columns.GridColumn colContent;
        private DevExpress.XtraGrid.Columns.GridColumn colType;
        private DevExpress.XtraGrid.Columns.GridColumn colPublisher;
        private DevExpress.XtraGrid.Columns.GridColumn colPubishDate;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdateBy;
        private DevExpress.XtraGrid.Columns.GridColumn colLinkValue;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox imgComBox;
        private DevExpress.Utils.ImageCollection imgCollectionLink;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox linkImg;
        private DevExpress.XtraGrid.Columns.GridColumn colView;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ricbView;
        private System.Windows.Forms.ImageList imageList1;

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if(disposing && ( components != null )) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MsgCenterGUI));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.imgComBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imgCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.startDateEdt = new DevExpress.XtraEditors.DateEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.endDateEdt = new DevExpress.XtraEditors.DateEdit();
            this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.gdMsg = new DevExpress.XtraGrid.GridControl();
            this.gvMsg = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAttatchment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCheckFlag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCaption = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPublisher = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPubishDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUpdateBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLinkValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.linkImg = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imgCollectionLink = new DevExpress.Utils.ImageCollection(this.components);
            this.colView = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ricbView = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.imgComBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCollection)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.startDateEdt.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDateEdt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDateEdt.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDateEdt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdMsg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMsg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkImg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCollectionLink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbView)).BeginInit();
            this.SuspendLayout();
            // 
            // imgComBox
            // 
            resources.ApplyResources(this.imgComBox, "imgComBox");
            this.imgComBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("imgComBox.Buttons"))))});
            this.imgComBox.HideSelection = false;
            this.imgComBox.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("imgComBox.Items"), resources.GetString("imgComBox.Items1"), ((int)(resources.GetObject("imgComBox.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("imgComBox.Items3"), resources.GetString("imgComBox.Items4"), ((int)(resources.GetObject("imgComBox.Items5"))))});
            this.imgComBox.LargeImages = this.imgCollection;
            this.imgComBox.Name = "imgComBox";
            // 
            // imgCollection
            // 
            this.imgCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgCollection.ImageStream")));
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.startDateEdt, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.endDateEdt, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnSearch, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.gdMsg, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // startDateEdt
            // 
            resources.ApplyResources(this.startDateEdt, "startDateEdt");
            this.startDateEdt.Name = "startDateEdt";
            this.startDateEdt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("startDateEdt.Properties.Buttons"))))});
            this.startDateEdt.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // endDateEdt
            // 
            resources.ApplyResources(this.endDateEdt, "endDateEdt");
            this.endDateEdt.Name = "endDateEdt";
            this.endDateEdt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("endDateEdt.Properties.Buttons"))))});
            this.endDateEdt.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // gdMsg
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.gdMsg, 6);
            resources.ApplyResources(this.gdMsg, "gdMsg");
            this.gdMsg.MainView = this.gvMsg;
            this.gdMsg.Name = "gdMsg";
            this.gdMsg.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.linkImg,
            this.ricbView});
            this.gdMsg.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMsg});
            // 
            // gvMsg
            // 
            this.gvMsg.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAttatchment,
            this.colCheckFlag,
            this.colID,
            this.colCaption,
            this.colContent,
            this.colType,
            this.colPublisher,
            this.colPubishDate,
            this.colUpdateBy,
            this.colLinkValue,
            this.colView});
            this.gvMsg.GridControl = this.gdMsg;
            this.gvMsg.GroupCount = 1;
            this.gvMsg.Images = this.imgCollection;
            this.gvMsg.Name = "gvMsg";
            this.gvMsg.OptionsBehavior.AutoExpandAllGroups = true;
            this.gvMsg.OptionsView.ColumnAutoWidth = false;
            this.gvMsg.OptionsView.ShowGroupPanel = false;
            this.gvMsg.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colPubishDate, DevExpress.Data.ColumnSortOrder.Descending)});
            // 
            // colAttatchment
            // 
            this.colAttatchment.AppearanceHeader.Options.UseTextOptions = true;
            this.colAttatchment.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colAttatchment, "colAttatchment");
            this.colAttatchment.FieldName = "Attachment";
            this.colAttatchment.Name = "colAttatchment";
            this.colAttatchment.OptionsColumn.AllowEdit = false;
            this.colAttatchment.OptionsColumn.AllowFocus = false;
            this.colAttatchment.OptionsColumn.FixedWidth = true;
            // 
            // colCheckFlag
            // 
            this.colCheckFlag.AppearanceHeader.Options.UseTextOptions = true;
            this.colCheckFlag.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCheckFlag.ColumnEdit = this.imgComBox;
            this.colCheckFlag.FieldName = "Isread";
            resources.ApplyResources(this.colCheckFlag, "colCheckFlag");
            this.colCheckFlag.Name = "colCheckFlag";
            this.colCheckFlag.OptionsColumn.AllowEdit = false;
            this.colCheckFlag.OptionsColumn.AllowFocus = false;
            this.colCheckFlag.OptionsColumn.FixedWidth = true;
            // 
            // colID
            // 
            this.colID.AppearanceHeader.Options.UseTextOptions = true;
            this.colID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colID, "colID");
            this.colID.FieldName = "SysmsgId";
            this.colID.Name = "colID";
            this.colID.OptionsColumn.AllowEdit = false;
            this.colID.OptionsColumn.AllowFocus = false;
            this.colID.OptionsColumn.FixedWidth = true;
            // 
            // colCaption
            // 
            this.colCaption.AppearanceHeader.Options.UseTextOptions = true;
            this.colCaption.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colCaption, "colCaption");
            this.colCaption.FieldName = "Msgcaption";
            this.colCaption.Name = "colCaption";
            this.colCaption.OptionsColumn.AllowEdit = false;
            this.colCaption.OptionsColumn.AllowFocus = false;
            this.colCaption.OptionsColumn.FixedWidth = true;
            // 
            // colContent
            // 
            this.colContent.AppearanceHeader.Options.UseTextOptions = true;
            this.colContent.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colContent, "colContent");
            this.colContent.FieldName = "Msgcontent1";
            this.colContent.Name = "colContent";
            this.colContent.OptionsColumn.AllowEdit = false;
            this.colContent.OptionsColumn.AllowFocus = false;
            // 
            // colType
            // 
            this.colType.AppearanceHeader.Options.UseTextOptions = true;
            this.colType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colType, "colType");
            this.colType.FieldName = "MsgTypes";
            this.colType.Name = "colType";
            this.colType.OptionsColumn.AllowEdit = false;
            this.colType.OptionsColumn.AllowFocus = false;
            this.colType.OptionsColumn.FixedWidth = true;
            // 
            // colPublisher
            // 
            this.colPublisher.AppearanceHeader.Options.UseTextOptions = true;
            this.colPublisher.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colPublisher, "colPublisher");
            this.colPublisher.FieldName = "Msgpublisher";
            this.colPublisher.Name = "colPublisher";
            this.colPublisher.OptionsColumn.AllowEdit = false;
            this.colPublisher.OptionsColumn.AllowFocus = false;
            this.colPublisher.OptionsColumn.FixedWidth = true;
            // 
            // colPubishDate
            // 
            this.colPubishDate.AppearanceHeader.Options.UseTextOptions = true;
            this.colPubishDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colPubishDate, "colPubishDate");
            this.colPubishDate.FieldName = "Publishdate";
            this.colPubishDate.Name = "colPubishDate";
            this.colPubishDate.OptionsColumn.AllowEdit = false;
            this.colPubishDate.OptionsColumn.AllowFocus = false;
            // 
            // colUpdateBy
            // 
            this.colUpdateBy.AppearanceHeader.Options.UseTextOptions = true;
            this.colUpdateBy.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colUpdateBy, "colUpdateBy");
            this.colUpdateBy.FieldName = "Updateby";
            this.colUpdateBy.Name = "colUpdateBy";
            this.colUpdateBy.OptionsColumn.AllowEdit = false;
            this.colUpdateBy.OptionsColumn.AllowFocus = false;
            this.colUpdateBy.OptionsColumn.FixedWidth = true;
            // 
            // colLinkValue
            // 
            this.colLinkValue.AppearanceHeader.Options.UseTextOptions = true;
            this.colLinkValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colLinkValue, "colLinkValue");
            this.colLinkValue.ColumnEdit = this.linkImg;
            this.colLinkValue.FieldName = "LinkType2";
            this.colLinkValue.Name = "colLinkValue";
            this.colLinkValue.OptionsColumn.AllowEdit = false;
            this.colLinkValue.OptionsColumn.AllowFocus = false;
            this.colLinkValue.OptionsColumn.FixedWidth = true;
            // 
            // linkImg
            // 
            resources.ApplyResources(this.linkImg, "linkImg");
            this.linkImg.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("linkImg.Buttons"))))});
            this.linkImg.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("linkImg.Items"), resources.GetString("linkImg.Items1"), ((int)(resources.GetObject("linkImg.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("linkImg.Items3"), resources.GetString("linkImg.Items4"), ((int)(resources.GetObject("linkImg.Items5"))))});
            this.linkImg.LargeImages = this.imgCollectionLink;
            this.linkImg.Name = "linkImg";
            // 
            // imgCollectionLink
            // 
            this.imgCollectionLink.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgCollectionLink.ImageStream")));
            // 
            // colView
            // 
            this.colView.AppearanceHeader.Options.UseTextOptions = true;
            this.colView.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colView, "colView");
            this.colView.ColumnEdit = this.ricbView;
            this.colView.FieldName = "View1";
            this.colView.Name = "colView";
            this.colView.OptionsColumn.FixedWidth = true;
            // 
            // ricbView
            // 
            resources.ApplyResources(this.ricbView, "ricbView");
            this.ricbView.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ricbView.Buttons"))), resources.GetString("ricbView.Buttons1"), ((int)(resources.GetObject("ricbView.Buttons2"))), ((bool)(resources.GetObject("ricbView.Buttons3"))), ((bool)(resources.GetObject("ricbView.Buttons4"))), ((bool)(resources.GetObject("ricbView.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("ricbView.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("ricbView.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("ricbView.Buttons8"), resources.GetObject("ricbView.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("ricbView.Buttons10"))), ((bool)(resources.GetObject("ricbView.Buttons11"))))});
            this.ricbView.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricbView.Items"), resources.GetString("ricbView.Items1"), ((int)(resources.GetObject("ricbView.Items2"))))});
            this.ricbView.LargeImages = this.imageList1;
            this.ricbView.Name = "ricbView";
            this.ricbView.ReadOnly = true;
            this.ricbView.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.ricbView.ShowPopupShadow = false;
            this.ricbView.Click += new System.EventHandler(this.ricbView_Click);
            // 
            // imageList1
            // 
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("imageList1.Images"))));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "00109.ico");
            // 
            // MsgCenterGUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MsgCenterGUI";
            ((System.ComponentModel.ISupportInitialize)(this.imgComBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCollection)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.startDateEdt.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDateEdt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDateEdt.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDateEdt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdMsg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMsg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkImg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCollectionLink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
