namespace Brivalin.Plugin.Quariro.Utilities.Organization.Institution
{
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.DesignTimeVisible(false)]
	public class RatingGUI : DevExpress.XtraEditors.XtraUserControl
	{
		#region private variables

		public System.Collections.Generic.List<SPSource> m_SpDataSource = new System.Collections.Generic.List<SPSource>();
		public System.Collections.Generic.List<MoodysSource> m_MoodyDataSource = new System.Collections.Generic.List<MoodysSource>();
		public System.Collections.Generic.List<FitchSource> m_FitchDataSource = new System.Collections.Generic.List<FitchSource>();

		private System.Windows.Forms.Panel panel1;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private DevExpress.XtraEditors.GroupControl m_SPGroupCtrl;
		private DevExpress.XtraEditors.GroupControl m_MoodyGroupCtrl;
		private DevExpress.XtraEditors.GroupControl m_FitchGroupCtrl;
		private DevExpress.XtraEditors.GroupControl m_RatGroupCtrl;
		private DevExpress.XtraGrid.GridControl m_SPGridCtrl;
		private DevExpress.XtraGrid.Views.Grid.GridView m_SPGridView;
		private DevExpress.XtraGrid.GridControl m_MoodyGridCtrl;
		private DevExpress.XtraGrid.Views.Grid.GridView m_MoodyGridView;
		private DevExpress.XtraGrid.GridControl m_FitchGridCtrl;
		private DevExpress.XtraGrid.Views.Grid.GridView m_FitchGridView;
		private DevExpress.XtraGrid.Columns.GridColumn colSP;
		private DevExpress.XtraGrid.Columns.GridColumn colLTRating;
		private DevExpress.XtraGrid.Columns.GridColumn colWatchLT;
		private DevExpress.XtraGrid.Columns.GridColumn colAffLT;
		private DevExpress.XtraGrid.Columns.GridColumn colDateLT;
		private DevExpress.XtraGrid.Columns.GridColumn colSTRating;
		private DevExpress.XtraGrid.Columns.GridColumn colWatchST;
		private DevExpress.XtraGrid.Columns.GridColumn colAffST;
		private DevExpress.XtraGrid.Columns.GridColumn colDateST;
		private DevExpress.XtraGrid.Columns.GridColumn colMoodyNews;
		private DevExpress.XtraGrid.Columns.GridColumn colLTRatingM;
		private DevExpress.XtraGrid.Columns.GridColumn colWatchLTM;
		private DevExpress.XtraGrid.Columns.GridColumn colAffLTM;
		private DevExpress.XtraGrid.Columns.GridColumn colDateLTM;
		private DevExpress.XtraGrid.Columns.GridColumn colSTRatingM;
		private DevExpress.XtraGrid.Columns.GridColumn colWatchSTM;
		private DevExpress.XtraGrid.Columns.GridColumn colAffSTM;
		private DevExpress.XtraGrid.Columns.GridColumn colDateSTM;
		private DevExpress.XtraGrid.Columns.GridColumn colFitchNews;
		private DevExpress.XtraGrid.Columns.GridColumn colLTRatingF;
		private DevExpress.XtraGrid.Columns.GridColumn colWatchLTF;
		private DevExpress.XtraGrid.Columns.GridColumn colAffLTF;
		private DevExpress.XtraGrid.Columns.GridColumn colDateLTF;
		private DevExpress.XtraGrid.Columns.GridColumn colSTRatingF;
		private DevExpress.XtraGrid.Columns.GridColumn colWatchSTF;
		private DevExpress.XtraGrid.Columns.GridColumn colAffSTF;
		private DevExpress.XtraGrid.Columns.GridColumn colDateSTF;
		private DevExpress.XtraTreeList.TreeList treeList1;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
		private System.ComponentModel.IContainer components = null;

		#endregion
		public RatingGUI()
		{
			InitializeComponent();
		}

		private void RatingGUI_Load(object sender, System.EventArgs e)
		{
			m_SPGridCtrl.DataSource = m_SpDataSource;
			SPSource spSource0 = new SPSource("Issuer", "A-", "", "¡Ì", "18/09/2008", "A-2", "", "¡Ì", "18/09/2008");
			m_SpDataSource.Add(spSource0);
			SPSource spSource1 = new SPSource("Iss Outl", "Positive", "", "", "15/12/2006", "", "", "", "");
			m_SpDataSource.Add(spSource1);
			SPSource spSource2 = new SPSource("BFS", "C", "", "¡Ì", "18/09/2008", "", "", "", "");
			m_SpDataSource.Add(spSource2);

			m_MoodyGridCtrl.DataSource = m_MoodyDataSource;
			MoodysSource moodySource0 = new MoodysSource("Deposit", "A1", "", "¡Ì", "29/10/2007", "P-1", "", "¡Ì", "29/10/2007");
			m_MoodyDataSource.Add(moodySource0);
			MoodysSource moodySource1 = new MoodysSource("Dep Outl", "Stable", "", "", "26/07/2007", "", "", "", "");
			m_MoodyDataSource.Add(moodySource1);
			MoodysSource moodySource2 = new MoodysSource("BFS", "D-", "", "¡Ì", "18/09/2008", "", "", "", "");
			m_MoodyDataSource.Add(moodySource2);

			m_FitchGridCtrl.DataSource = m_FitchDataSource;
			FitchSource fitchSource0 = new FitchSource("Issuer", "A", "", "¡Ì", "20/10/2008", "", "", "", "");
			m_FitchDataSource.Add(fitchSource0);
			FitchSource fitchSource1 = new FitchSource("Iss Outl", "Stable", "", "", "07/11/2007", "", "", "", "");
			m_FitchDataSource.Add(fitchSource1);
			FitchSource fitchSource2 = new FitchSource("IDR", "A", "", "¡Ì", "20/10/2008", "NR", "", "", "");
			m_FitchDataSource.Add(fitchSource2);
			FitchSource fitchSource3 = new FitchSource("Bank Indiv", "D", "", "¡Ì", "20/10/2008", "", "", "", "");
			m_FitchDataSource.Add(fitchSource3);
			FitchSource fitchSource4 = new FitchSource("Bank Supp", "1", "", "¡Ì", "20/10/2008", "", "", "", "");
			m_FitchDataSource.Add(fitchSource4);

			m_SPGridCtrl.RefreshDataSource();
			m_MoodyGridCtrl.RefreshDataSource();
			m_FitchGridCtrl.RefreshDataSource();
		}

		#region 组件设计器生成的代码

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
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.m_SPGroupCtrl = new DevExpress.XtraEditors.GroupControl();
			this.m_SPGridCtrl = new DevExpress.XtraGrid.GridControl();
			this.m_SPGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colSP = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colLTRating = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colWatchLT = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colAffLT = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDateLT = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSTRating = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colWatchST = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colAffST = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDateST = new DevExpress.XtraGrid.Columns.GridColumn();
			this.m_MoodyGroupCtrl = new DevExpress.XtraEditors.GroupControl();
			this.m_MoodyGridCtrl = new DevExpress.XtraGrid.GridControl();
			this.m_MoodyGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colMoodyNews = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colLTRatingM = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colWatchLTM = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colAffLTM = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDateLTM = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSTRatingM = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colWatchSTM = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colAffSTM = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDateSTM = new DevExpress.XtraGrid.Columns.GridColumn();
			this.m_FitchGroupCtrl = new DevExpress.XtraEditors.GroupControl();
			this.m_FitchGridCtrl = new DevExpress.XtraGrid.GridControl();
			this.m_FitchGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colFitchNews = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colLTRatingF = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colWatchLTF = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colAffLTF = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDateLTF = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSTRatingF = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colWatchSTF = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colAffSTF = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDateSTF = new DevExpress.XtraGrid.Columns.GridColumn();
			this.m_RatGroupCtrl = new DevExpress.XtraEditors.GroupControl();
			this.treeList1 = new DevExpress.XtraTreeList.TreeList();
			this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
			this.splitContainerControl1.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_SPGroupCtrl)).BeginInit();
			this.m_SPGroupCtrl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_SPGridCtrl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_SPGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_MoodyGroupCtrl)).BeginInit();
			this.m_MoodyGroupCtrl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_MoodyGridCtrl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_MoodyGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_FitchGroupCtrl)).BeginInit();
			this.m_FitchGroupCtrl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_FitchGridCtrl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_FitchGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_RatGroupCtrl)).BeginInit();
			this.m_RatGroupCtrl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.splitContainerControl1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(751, 514);
			this.panel1.TabIndex = 0;
			// 
			// splitContainerControl1
			// 
			this.splitContainerControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
			this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
			this.splitContainerControl1.Name = "splitContainerControl1";
			// 
			// splitContainerControl1.Panel1
			// 
			this.splitContainerControl1.Panel1.Controls.Add(this.tableLayoutPanel1);
			this.splitContainerControl1.Panel1.Text = "Panel1";
			// 
			// splitContainerControl1.Panel2
			// 
			this.splitContainerControl1.Panel2.Controls.Add(this.m_RatGroupCtrl);
			this.splitContainerControl1.Panel2.Text = "Panel2";
			this.splitContainerControl1.Size = new System.Drawing.Size(751, 514);
			this.splitContainerControl1.SplitterPosition = 387;
			this.splitContainerControl1.TabIndex = 0;
			this.splitContainerControl1.Text = "splitContainerControl1";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.m_SPGroupCtrl, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.m_MoodyGroupCtrl, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.m_FitchGroupCtrl, 0, 2);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 47.75641F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 52.24359F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 179F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(383, 510);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// m_SPGroupCtrl
			// 
			this.m_SPGroupCtrl.Appearance.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_SPGroupCtrl.Appearance.ForeColor = System.Drawing.Color.Black;
			this.m_SPGroupCtrl.Appearance.Options.UseFont = true;
			this.m_SPGroupCtrl.Appearance.Options.UseForeColor = true;
			this.m_SPGroupCtrl.AppearanceCaption.Font = new System.Drawing.Font("Verdana", 8.5F, System.Drawing.FontStyle.Bold);
			this.m_SPGroupCtrl.AppearanceCaption.Options.UseFont = true;
			this.m_SPGroupCtrl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
			this.m_SPGroupCtrl.Controls.Add(this.m_SPGridCtrl);
			this.m_SPGroupCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_SPGroupCtrl.Location = new System.Drawing.Point(3, 3);
			this.m_SPGroupCtrl.Name = "m_SPGroupCtrl";
			this.m_SPGroupCtrl.Size = new System.Drawing.Size(377, 152);
			this.m_SPGroupCtrl.TabIndex = 0;
			this.m_SPGroupCtrl.Text = "S ＆  P";
			// 
			// m_SPGridCtrl
			// 
			this.m_SPGridCtrl.Dock = System.Windows.Forms.DockStyle.Fill;

			// 
			// m_SPGridCtrl.EmbeddedNavigator
			// 
			this.m_SPGridCtrl.EmbeddedNavigator.Name = "";
			this.m_SPGridCtrl.FormsUseDefaultLookAndFeel = false;
			this.m_SPGridCtrl.Location = new System.Drawing.Point(2, 20);
			this.m_SPGridCtrl.MainView = this.m_SPGridView;
			this.m_SPGridCtrl.Name = "m_SPGridCtrl";
			this.m_SPGridCtrl.Size = new System.Drawing.Size(373, 130);
			this.m_SPGridCtrl.TabIndex = 0;
			this.m_SPGridCtrl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_SPGridView});
			// 
			// m_SPGridView
			// 
			this.m_SPGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSP,
            this.colLTRating,
            this.colWatchLT,
            this.colAffLT,
            this.colDateLT,
            this.colSTRating,
            this.colWatchST,
            this.colAffST,
            this.colDateST});
			this.m_SPGridView.GridControl = this.m_SPGridCtrl;
			this.m_SPGridView.Name = "m_SPGridView";
			this.m_SPGridView.OptionsView.ColumnAutoWidth = false;
			this.m_SPGridView.OptionsView.ShowGroupPanel = false;
			// 
			// colSP
			// 
			this.colSP.Caption = "S & P";
			this.colSP.FieldName = "SP";
			this.colSP.Name = "colSP";
			this.colSP.OptionsColumn.AllowEdit = false;
			this.colSP.OptionsColumn.ReadOnly = true;
			this.colSP.Visible = true;
			this.colSP.VisibleIndex = 0;
			// 
			// colLTRating
			// 
			this.colLTRating.Caption = "LT Rating";
			this.colLTRating.FieldName = "LTRating";
			this.colLTRating.Name = "colLTRating";
			this.colLTRating.OptionsColumn.AllowEdit = false;
			this.colLTRating.OptionsColumn.ReadOnly = true;
			this.colLTRating.Visible = true;
			this.colLTRating.VisibleIndex = 1;
			// 
			// colWatchLT
			// 
			this.colWatchLT.Caption = "Watch";
			this.colWatchLT.FieldName = "WatchLT";
			this.colWatchLT.Name = "colWatchLT";
			this.colWatchLT.OptionsColumn.AllowEdit = false;
			this.colWatchLT.OptionsColumn.ReadOnly = true;
			this.colWatchLT.Visible = true;
			this.colWatchLT.VisibleIndex = 2;
			// 
			// colAffLT
			// 
			this.colAffLT.Caption = "Aff";
			this.colAffLT.FieldName = "AffLT";
			this.colAffLT.Name = "colAffLT";
			this.colAffLT.OptionsColumn.AllowEdit = false;
			this.colAffLT.OptionsColumn.ReadOnly = true;
			this.colAffLT.Visible = true;
			this.colAffLT.VisibleIndex = 3;
			// 
			// colDateLT
			// 
			this.colDateLT.Caption = "Date";
			this.colDateLT.FieldName = "DateLT";
			this.colDateLT.Name = "colDateLT";
			this.colDateLT.OptionsColumn.AllowEdit = false;
			this.colDateLT.OptionsColumn.ReadOnly = true;
			this.colDateLT.Visible = true;
			this.colDateLT.VisibleIndex = 4;
			// 
			// colSTRating
			// 
			this.colSTRating.Caption = "ST Rating";
			this.colSTRating.FieldName = "STRating";
			this.colSTRating.Name = "colSTRating";
			this.colSTRating.OptionsColumn.AllowEdit = false;
			this.colSTRating.OptionsColumn.ReadOnly = true;
			this.colSTRating.Visible = true;
			this.colSTRating.VisibleIndex = 5;
			// 
			// colWatchST
			// 
			this.colWatchST.Caption = "Watch";
			this.colWatchST.FieldName = "WatchST";
			this.colWatchST.Name = "colWatchST";
			this.colWatchST.OptionsColumn.AllowEdit = false;
			this.colWatchST.OptionsColumn.ReadOnly = true;
			this.colWatchST.Visible = true;
			this.colWatchST.VisibleIndex = 6;
			// 
			// colAffST
			// 
			this.colAffST.Caption = "Aff";
			this.colAffST.FieldName = "AffST";
			this.colAffST.Name = "colAffST";
			this.colAffST.OptionsColumn.AllowEdit = false;
			this.colAffST.OptionsColumn.ReadOnly = true;
			this.colAffST.Visible = true;
			this.colAffST.VisibleIndex = 7;
			// 
			// colDateST
			// 
			this.colDateST.Caption = "Date";
			this.colDateST.FieldName = "DateST";
			this.colDateST.Name = "colDateST";
			this.colDateST.OptionsColumn.AllowEdit = false;
			this.colDateST.OptionsColumn.ReadOnly = true;
			this.colDateST.Visible = true;
			this.colDateST.VisibleIndex = 8;
			// 
			// m_MoodyGroupCtrl
			// 
			this.m_MoodyGroupCtrl.AppearanceCaption.Font = new System.Drawing.Font("Verdana", 8.5F, System.Drawing.FontStyle.Bold);
			this.m_MoodyGroupCtrl.AppearanceCaption.Options.UseFont = true;
			this.m_MoodyGroupCtrl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
			this.m_MoodyGroupCtrl.Controls.Add(this.m_MoodyGridCtrl);
			this.m_MoodyGroupCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_MoodyGroupCtrl.Location = new System.Drawing.Point(3, 161);
			this.m_MoodyGroupCtrl.Name = "m_MoodyGroupCtrl";
			this.m_MoodyGroupCtrl.Size = new System.Drawing.Size(377, 166);
			this.m_MoodyGroupCtrl.TabIndex = 1;
			this.m_MoodyGroupCtrl.Text = "Moodys News";
			// 
			// m_MoodyGridCtrl
			// 
			this.m_MoodyGridCtrl.Dock = System.Windows.Forms.DockStyle.Fill;

			// 
			// m_MoodyGridCtrl.EmbeddedNavigator
			// 
			this.m_MoodyGridCtrl.EmbeddedNavigator.Name = "";
			this.m_MoodyGridCtrl.FormsUseDefaultLookAndFeel = false;
			this.m_MoodyGridCtrl.Location = new System.Drawing.Point(2, 20);
			this.m_MoodyGridCtrl.MainView = this.m_MoodyGridView;
			this.m_MoodyGridCtrl.Name = "m_MoodyGridCtrl";
			this.m_MoodyGridCtrl.Size = new System.Drawing.Size(373, 144);
			this.m_MoodyGridCtrl.TabIndex = 0;
			this.m_MoodyGridCtrl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_MoodyGridView});
			// 
			// m_MoodyGridView
			// 
			this.m_MoodyGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colMoodyNews,
            this.colLTRatingM,
            this.colWatchLTM,
            this.colAffLTM,
            this.colDateLTM,
            this.colSTRatingM,
            this.colWatchSTM,
            this.colAffSTM,
            this.colDateSTM});
			this.m_MoodyGridView.GridControl = this.m_MoodyGridCtrl;
			this.m_MoodyGridView.Name = "m_MoodyGridView";
			this.m_MoodyGridView.OptionsView.ColumnAutoWidth = false;
			this.m_MoodyGridView.OptionsView.ShowGroupPanel = false;
			// 
			// colMoodyNews
			// 
			this.colMoodyNews.Caption = "Moody News";
			this.colMoodyNews.FieldName = "MoodyNews";
			this.colMoodyNews.Name = "colMoodyNews";
			this.colMoodyNews.OptionsColumn.AllowEdit = false;
			this.colMoodyNews.OptionsColumn.ReadOnly = true;
			this.colMoodyNews.Visible = true;
			this.colMoodyNews.VisibleIndex = 0;
			// 
			// colLTRatingM
			// 
			this.colLTRatingM.Caption = "LT Rating";
			this.colLTRatingM.FieldName = "LTRatingM";
			this.colLTRatingM.Name = "colLTRatingM";
			this.colLTRatingM.OptionsColumn.AllowEdit = false;
			this.colLTRatingM.OptionsColumn.ReadOnly = true;
			this.colLTRatingM.Visible = true;
			this.colLTRatingM.VisibleIndex = 1;
			// 
			// colWatchLTM
			// 
			this.colWatchLTM.Caption = "Watch";
			this.colWatchLTM.FieldName = "WatchLTM";
			this.colWatchLTM.Name = "colWatchLTM";
			this.colWatchLTM.OptionsColumn.AllowEdit = false;
			this.colWatchLTM.OptionsColumn.ReadOnly = true;
			this.colWatchLTM.Visible = true;
			this.colWatchLTM.VisibleIndex = 2;
			// 
			// colAffLTM
			// 
			this.colAffLTM.Caption = "Aff";
			this.colAffLTM.FieldName = "AffLTM";
			this.colAffLTM.Name = "colAffLTM";
			this.colAffLTM.OptionsColumn.AllowEdit = false;
			this.colAffLTM.OptionsColumn.ReadOnly = true;
			this.colAffLTM.Visible = true;
			this.colAffLTM.VisibleIndex = 3;
			// 
			// colDateLTM
			// 
			this.colDateLTM.Caption = "Date";
			this.colDateLTM.FieldName = "DateLTM";
			this.colDateLTM.Name = "colDateLTM";
			this.colDateLTM.OptionsColumn.AllowEdit = false;
			this.colDateLTM.OptionsColumn.ReadOnly = true;
			this.colDateLTM.Visible = true;
			this.colDateLTM.VisibleIndex = 4;
			// 
			// colSTRatingM
			// 
			this.colSTRatingM.Caption = "ST Rating";
			this.colSTRatingM.FieldName = "STRatingM";
			this.colSTRatingM.Name = "colSTRatingM";
			this.colSTRatingM.OptionsColumn.AllowEdit = false;
			this.colSTRatingM.OptionsColumn.ReadOnly = true;
			this.colSTRatingM.Visible = true;
			this.colSTRatingM.VisibleIndex = 5;
			// 
			// colWatchSTM
			// 
			this.colWatchSTM.Caption = "Watch";
			this.colWatchSTM.FieldName = "WatchSTM";
			this.colWatchSTM.Name = "colWatchSTM";
			this.colWatchSTM.OptionsColumn.AllowEdit = false;
			this.colWatchSTM.OptionsColumn.ReadOnly = true;
			this.colWatchSTM.Visible = true;
			this.colWatchSTM.VisibleIndex = 6;
			// 
			// colAffSTM
			// 
			this.colAffSTM.Caption = "Aff";
			this.colAffSTM.FieldName = "AffSTM";
			this.colAffSTM.Name = "colAffSTM";
			this.colAffSTM.OptionsColumn.AllowEdit = false;
			this.colAffSTM.OptionsColumn.ReadOnly = true;
			this.colAffSTM.Visible = true;
			this.colAffSTM.VisibleIndex = 7;
			// 
			// colDateSTM
			// 
			this.colDateSTM.Caption = "Date";
			this.colDateSTM.FieldName = "DateSTM";
			this.colDateSTM.Name = "colDateSTM";
			this.colDateSTM.OptionsColumn.AllowEdit = false;
			this.colDateSTM.OptionsColumn.ReadOnly = true;
			this.colDateSTM.Visible = true;
			this.colDateSTM.VisibleIndex = 8;
			// 
			// m_FitchGroupCtrl
			// 
			this.m_FitchGroupCtrl.AppearanceCaption.Font = new System.Drawing.Font("Verdana", 8.5F, System.Drawing.FontStyle.Bold);
			this.m_FitchGroupCtrl.AppearanceCaption.Options.UseFont = true;
			this.m_FitchGroupCtrl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
			this.m_FitchGroupCtrl.Controls.Add(this.m_FitchGridCtrl);
			this.m_FitchGroupCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_FitchGroupCtrl.Location = new System.Drawing.Point(3, 333);
			this.m_FitchGroupCtrl.Name = "m_FitchGroupCtrl";
			this.m_FitchGroupCtrl.Size = new System.Drawing.Size(377, 174);
			this.m_FitchGroupCtrl.TabIndex = 2;
			this.m_FitchGroupCtrl.Text = "Fitch News";
			// 
			// m_FitchGridCtrl
			// 
			this.m_FitchGridCtrl.Dock = System.Windows.Forms.DockStyle.Fill;

			// 
			// m_FitchGridCtrl.EmbeddedNavigator
			// 
			this.m_FitchGridCtrl.EmbeddedNavigator.Name = "";
			this.m_FitchGridCtrl.FormsUseDefaultLookAndFeel = false;
			this.m_FitchGridCtrl.Location = new System.Drawing.Point(2, 20);
			this.m_FitchGridCtrl.MainView = this.m_FitchGridView;
			this.m_FitchGridCtrl.Name = "m_FitchGridCtrl";
			this.m_FitchGridCtrl.Size = new System.Drawing.Size(373, 152);
			this.m_FitchGridCtrl.TabIndex = 0;
			this.m_FitchGridCtrl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_FitchGridView});
			// 
			// m_FitchGridView
			// 
			this.m_FitchGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFitchNews,
            this.colLTRatingF,
            this.colWatchLTF,
            this.colAffLTF,
            this.colDateLTF,
            this.colSTRatingF,
            this.colWatchSTF,
            this.colAffSTF,
            this.colDateSTF});
			this.m_FitchGridView.GridControl = this.m_FitchGridCtrl;
			this.m_FitchGridView.Name = "m_FitchGridView";
			this.m_FitchGridView.OptionsView.ColumnAutoWidth = false;
			this.m_FitchGridView.OptionsView.ShowGroupPanel = false;
			// 
			// colFitchNews
			// 
			this.colFitchNews.Caption = "Fitch News";
			this.colFitchNews.FieldName = "FitchNews";
			this.colFitchNews.Name = "colFitchNews";
			this.colFitchNews.OptionsColumn.AllowEdit = false;
			this.colFitchNews.OptionsColumn.ReadOnly = true;
			this.colFitchNews.Visible = true;
			this.colFitchNews.VisibleIndex = 0;
			// 
			// colLTRatingF
			// 
			this.colLTRatingF.Caption = "LT Rating";
			this.colLTRatingF.FieldName = "LTRatingF";
			this.colLTRatingF.Name = "colLTRatingF";
			this.colLTRatingF.OptionsColumn.AllowEdit = false;
			this.colLTRatingF.OptionsColumn.ReadOnly = true;
			this.colLTRatingF.Visible = true;
			this.colLTRatingF.VisibleIndex = 1;
			// 
			// colWatchLTF
			// 
			this.colWatchLTF.Caption = "Watch";
			this.colWatchLTF.FieldName = "WatchLTF";
			this.colWatchLTF.Name = "colWatchLTF";
			this.colWatchLTF.OptionsColumn.AllowEdit = false;
			this.colWatchLTF.OptionsColumn.ReadOnly = true;
			this.colWatchLTF.Visible = true;
			this.colWatchLTF.VisibleIndex = 2;
			// 
			// colAffLTF
			// 
			this.colAffLTF.Caption = "Aff";
			this.colAffLTF.FieldName = "AffLTF";
			this.colAffLTF.Name = "colAffLTF";
			this.colAffLTF.OptionsColumn.AllowEdit = false;
			this.colAffLTF.OptionsColumn.ReadOnly = true;
			this.colAffLTF.Visible = true;
			this.colAffLTF.VisibleIndex = 3;
			// 
			// colDateLTF
			// 
			this.colDateLTF.Caption = "Date";
			this.colDateLTF.FieldName = "DateLTF";
			this.colDateLTF.Name = "colDateLTF";
			this.colDateLTF.OptionsColumn.AllowEdit = false;
			this.colDateLTF.OptionsColumn.ReadOnly = true;
			this.colDateLTF.Visible = true;
			this.colDateLTF.VisibleIndex = 4;
			// 
			// colSTRatingF
			// 
			this.colSTRatingF.Caption = "ST Rating";
			this.colSTRatingF.FieldName = "STRatingF";
			this.colSTRatingF.Name = "colSTRatingF";
			this.colSTRatingF.OptionsColumn.AllowEdit = false;
			this.colSTRatingF.OptionsColumn.ReadOnly = true;
			this.colSTRatingF.Visible = true;
			this.colSTRatingF.VisibleIndex = 5;
			// 
			// colWatchSTF
			// 
			this.colWatchSTF.Caption = "Watch";
			this.colWatchSTF.FieldName = "WatchSTF";
			this.colWatchSTF.Name = "colWatchSTF";
			this.colWatchSTF.OptionsColumn.AllowEdit = false;
			this.colWatchSTF.OptionsColumn.ReadOnly = true;
			this.colWatchSTF.Visible = true;
			this.colWatchSTF.VisibleIndex = 6;
			// 
			// colAffSTF
			// 
			this.colAffSTF.Caption = "Aff";
			this.colAffSTF.FieldName = "AffSTF";
			this.colAffSTF.Name = "colAffSTF";
			this.colAffSTF.OptionsColumn.AllowEdit = false;
			this.colAffSTF.OptionsColumn.ReadOnly = true;
			this.colAffSTF.Visible = true;
			this.colAffSTF.VisibleIndex = 7;
			// 
			// colDateSTF
			// 
			this.colDateSTF.Caption = "Date";
			this.colDateSTF.FieldName = "DateSTF";
			this.colDateSTF.Name = "colDateSTF";
			this.colDateSTF.OptionsColumn.AllowEdit = false;
			this.colDateSTF.OptionsColumn.ReadOnly = true;
			this.colDateSTF.Visible = true;
			this.colDateSTF.VisibleIndex = 8;
			// 
			// m_RatGroupCtrl
			// 
			this.m_RatGroupCtrl.AppearanceCaption.Font = new System.Drawing.Font("Verdana", 8.5F, System.Drawing.FontStyle.Bold);
			this.m_RatGroupCtrl.AppearanceCaption.Options.UseFont = true;
			this.m_RatGroupCtrl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
			this.m_RatGroupCtrl.Controls.Add(this.treeList1);
			this.m_RatGroupCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_RatGroupCtrl.Location = new System.Drawing.Point(0, 0);
			this.m_RatGroupCtrl.Name = "m_RatGroupCtrl";
			this.m_RatGroupCtrl.Size = new System.Drawing.Size(354, 510);
			this.m_RatGroupCtrl.TabIndex = 0;
			this.m_RatGroupCtrl.Text = "Rating";
			// 
			// treeList1
			// 
			this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2,
            this.treeListColumn3,
            this.treeListColumn4,
            this.treeListColumn5});
			this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeList1.Location = new System.Drawing.Point(2, 20);
			this.treeList1.Name = "treeList1";
			this.treeList1.BeginUnboundLoad();
			this.treeList1.AppendNode(new object[] {
            "30/05/2007",
            null,
            null,
            null,
            null}, -1);
			this.treeList1.AppendNode(new object[] {
            "30/05/2007",
            "Moodys",
            "LT Issuer",
            "A2",
            "Rating On Watch Up"}, 0);
			this.treeList1.AppendNode(new object[] {
            "30/05/2007",
            "Moodys",
            "Issuer Outl",
            "Positive",
            "Rating WithDrawn"}, 0);
			this.treeList1.AppendNode(new object[] {
            "29/10/2007",
            null,
            null,
            null,
            null}, -1);
			this.treeList1.AppendNode(new object[] {
            "29/10/2007",
            "Moodys",
            "LT Issuer",
            "A1",
            "Rating Affirmed"}, 3);
			this.treeList1.AppendNode(new object[] {
            "29/10/2007",
            "Moodys",
            "LT Issuer",
            "P-1",
            "Rating Affirmed"}, 3);
			this.treeList1.AppendNode(new object[] {
            "29/10/2007",
            "Moodys",
            "LT Issuer",
            "D-",
            "Rating Affirmed"}, 3);
			this.treeList1.AppendNode(new object[] {
            "26/07/2007",
            null,
            null,
            null,
            null}, -1);
			this.treeList1.AppendNode(new object[] {
            "26/07/2007",
            "Moodys",
            "LT Issuer",
            "A1",
            "Rating Upgraded"}, 7);
			this.treeList1.AppendNode(new object[] {
            "26/07/2007",
            "Moodys",
            "LT Issuer",
            null,
            "Rating Off Watch"}, 7);
			this.treeList1.AppendNode(new object[] {
            "26/07/2007",
            "Moodys",
            "Issuer Outl",
            "Stable",
            null}, 7);
			this.treeList1.AppendNode(new object[] {
            "24/08/2007",
            null,
            null,
            null,
            null}, -1);
			this.treeList1.AppendNode(new object[] {
            "24/08/2007",
            "Fitch",
            "LT Issuer",
            "A-",
            "Rating Affirmed"}, 11);
			this.treeList1.AppendNode(new object[] {
            "22/11/2007",
            null,
            null,
            null,
            null}, -1);
			this.treeList1.AppendNode(new object[] {
            "22/11/2007",
            "S & P",
            "ST Issuer",
            "A-2",
            "Rating Affirmed"}, 13);
			this.treeList1.AppendNode(new object[] {
            "22/11/2007",
            "S & P",
            "LT Issuer",
            "C",
            "Rating Affirmed"}, 13);
			this.treeList1.AppendNode(new object[] {
            "22/11/2007",
            "S & P",
            "LT Issuer",
            "A",
            "Rating Upgraded"}, 13);
			this.treeList1.AppendNode(new object[] {
            "20/10/2008",
            null,
            null,
            null,
            null}, -1);
			this.treeList1.AppendNode(new object[] {
            "20/10/2008",
            "Fitch",
            "LT Issuer",
            "A",
            "Rating Affirmed"}, 17);
			this.treeList1.AppendNode(new object[] {
            "20/10/2008",
            "Fitch",
            "LT Issuer",
            "D",
            "Rating Affirmed"}, 17);
			this.treeList1.AppendNode(new object[] {
            "20/10/2008",
            "Fitch",
            "LT Issuer",
            "A",
            "Rating Affirmed"}, 17);
			this.treeList1.AppendNode(new object[] {
            "18/09/2008",
            null,
            null,
            null,
            null}, -1);
			this.treeList1.AppendNode(new object[] {
            "18/09/2008",
            "S & P",
            "LT Issuer",
            "A-",
            "Rating Affirmed"}, 21);
			this.treeList1.AppendNode(new object[] {
            "18/09/2008",
            "S & P",
            "ST Issuer",
            "A-2",
            "Rating Affirmed"}, 21);
			this.treeList1.AppendNode(new object[] {
            "18/09/2008",
            "S & P",
            "LT Issuer",
            "C",
            "Rating Affirmed"}, 21);
			this.treeList1.AppendNode(new object[] {
            "15/12/2007",
            null,
            null,
            null,
            null}, -1);
			this.treeList1.AppendNode(new object[] {
            "07/11/2007",
            null,
            null,
            null,
            null}, -1);
			this.treeList1.AppendNode(new object[] {
            "07/11/2007",
            "Fitch",
            "LT Issuer",
            "A",
            "Rating Upgraded"}, 26);
			this.treeList1.AppendNode(new object[] {
            "07/11/2007",
            "Fitch",
            "Issuer Outl",
            "Stable",
            null}, 26);
			this.treeList1.AppendNode(new object[] {
            "07/11/2007",
            "Fitch",
            "LT Issuer",
            "D",
            "Rating Affirmed"}, 26);
			this.treeList1.AppendNode(new object[] {
            "07/11/2007",
            "Fitch",
            "LT Issuer",
            "A",
            "Rating Affirmed"}, 26);
			this.treeList1.AppendNode(new object[] {
            "07/05/2007",
            null,
            null,
            null,
            null}, -1);
			this.treeList1.AppendNode(new object[] {
            "07/05/2007",
            "Moodys",
            "LT Issuer",
            "A2",
            "Rating Affirmed"}, 31);
			this.treeList1.AppendNode(new object[] {
            "07/05/2007",
            "Moodys",
            "ST Issuer",
            "P-1",
            "Rating Affirmed"}, 31);
			this.treeList1.AppendNode(new object[] {
            "07/05/2007",
            "Moodys",
            "LT Issuer",
            "D-",
            "Rating Affirmed"}, 31);
			this.treeList1.AppendNode(new object[] {
            "03/09/2007",
            null,
            null,
            null,
            null}, -1);
			this.treeList1.AppendNode(new object[] {
            "03/09/2007",
            "Moodys",
            "LT Issuer",
            "A1",
            "Rating Affirmed"}, 35);
			this.treeList1.AppendNode(new object[] {
            "03/09/2007",
            "Moodys",
            "ST Issuer",
            "P-1",
            "Rating Affirmed"}, 35);
			this.treeList1.AppendNode(new object[] {
            "03/09/2007",
            "Moodys",
            "LT Issuer",
            "D-",
            "Rating Affirmed"}, 35);
			this.treeList1.AppendNode(new object[] {
            "02/11/2007",
            null,
            null,
            null,
            null}, -1);
			this.treeList1.AppendNode(new object[] {
            "02/11/2007",
            "Fitch",
            "LT Issuer",
            "A-",
            "Rating Upgraded"}, 39);
			this.treeList1.EndUnboundLoad();
			this.treeList1.OptionsView.AutoWidth = false;
			this.treeList1.Size = new System.Drawing.Size(350, 488);
			this.treeList1.TabIndex = 0;
			// 
			// treeListColumn1
			// 
			this.treeListColumn1.Caption = "Date";
			this.treeListColumn1.FieldName = "Date";
			this.treeListColumn1.MinWidth = 38;
			this.treeListColumn1.Name = "treeListColumn1";
			this.treeListColumn1.Visible = true;
			this.treeListColumn1.VisibleIndex = 0;
			this.treeListColumn1.Width = 117;
			// 
			// treeListColumn2
			// 
			this.treeListColumn2.Caption = "Agency";
			this.treeListColumn2.FieldName = "Agency";
			this.treeListColumn2.Name = "treeListColumn2";
			this.treeListColumn2.Visible = true;
			this.treeListColumn2.VisibleIndex = 1;
			// 
			// treeListColumn3
			// 
			this.treeListColumn3.Caption = "Rating Type";
			this.treeListColumn3.FieldName = "Rating Type";
			this.treeListColumn3.Name = "treeListColumn3";
			this.treeListColumn3.Visible = true;
			this.treeListColumn3.VisibleIndex = 2;
			this.treeListColumn3.Width = 98;
			// 
			// treeListColumn4
			// 
			this.treeListColumn4.Caption = "Rating";
			this.treeListColumn4.FieldName = "Rating";
			this.treeListColumn4.Name = "treeListColumn4";
			this.treeListColumn4.Visible = true;
			this.treeListColumn4.VisibleIndex = 3;
			// 
			// treeListColumn5
			// 
			this.treeListColumn5.Caption = "Action";
			this.treeListColumn5.FieldName = "Action";
			this.treeListColumn5.Name = "treeListColumn5";
			this.treeListColumn5.Visible = true;
			this.treeListColumn5.VisibleIndex = 4;
			// 
			// RatingGUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel1);
			this.Name = "RatingGUI";
			this.Size = new System.Drawing.Size(751, 514);
			this.Load += new System.EventHandler(RatingGUI_Load);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
			this.splitContainerControl1.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_SPGroupCtrl)).EndInit();
			this.m_SPGroupCtrl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_SPGridCtrl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_SPGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_MoodyGroupCtrl)).EndInit();
			this.m_MoodyGroupCtrl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_MoodyGridCtrl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_MoodyGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_FitchGroupCtrl)).EndInit();
			this.m_FitchGroupCtrl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_FitchGridCtrl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_FitchGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_RatGroupCtrl)).EndInit();
			this.m_RatGroupCtrl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
