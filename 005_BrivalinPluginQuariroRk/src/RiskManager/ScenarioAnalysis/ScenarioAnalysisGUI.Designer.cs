namespace Brivalin.Plugin.Quariro.Rk.RiskManager.ScenarioAnalysis
{
    partial class ScenarioAnalysisGUI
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

        /// <summary>
        /// 界面：上方工具栏（报告、执行情景、情景管理、导出）与查询栏（账户、货币对、交易对手、查询、更多），
        /// 左侧为图表指标（每个指标一个勾选框和主/次坐标选择）与情景选择，右侧上方为图表、下方为各情景的头寸表格。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.barEditItem2 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemCheckedComboBoxEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
            this.barStaticItem3 = new DevExpress.XtraBars.BarStaticItem();
            this.barEditItem3 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemCheckedComboBoxEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
            this.barStaticItem4 = new DevExpress.XtraBars.BarStaticItem();
            this.barEditItem4 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemCheckedComboBoxEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
            this.barStaticItem5 = new DevExpress.XtraBars.BarStaticItem();
            this.barEditItem5 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.btnSearch = new DevExpress.XtraBars.BarButtonItem();
            this.uiCheckMore = new DevExpress.XtraBars.BarCheckItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.uiTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.labelScenario = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelChartType = new DevExpress.XtraEditors.LabelControl();
            this.radioGroupChartType = new DevExpress.XtraEditors.RadioGroup();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.chart = new DevExpress.XtraCharts.ChartControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcScenario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRevalDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcMktVal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPLocalCcy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDV = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDelta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcGamma = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTheta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcVega = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRho = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcVanna = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcVolga = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcForwardDelta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.checkEdits = new DevExpress.XtraEditors.CheckEdit[12];
            this.radioGroups = new DevExpress.XtraEditors.RadioGroup[12];
            for (int i = 0; i < this.checkEdits.Length; i++)
            {
                this.checkEdits[i] = new DevExpress.XtraEditors.CheckEdit();
                this.radioGroups[i] = new DevExpress.XtraEditors.RadioGroup();
            }
            this.radioGroup1 = this.radioGroups[0];
            this.radioGroup2 = this.radioGroups[1];
            this.radioGroup3 = this.radioGroups[2];
            this.radioGroup4 = this.radioGroups[3];
            this.radioGroup5 = this.radioGroups[4];
            this.radioGroup6 = this.radioGroups[5];
            this.radioGroup7 = this.radioGroups[6];
            this.radioGroup8 = this.radioGroups[7];
            this.radioGroup9 = this.radioGroups[8];
            this.radioGroup10 = this.radioGroups[9];
            this.radioGroup11 = this.radioGroups[10];
            this.radioGroup12 = this.radioGroups[11];
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { this.bar1, this.bar2 });
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barStaticItem1, this.barEditItem1, this.barButtonItem1, this.barButtonItem2, this.barButtonItem3, this.barButtonItem4,
            this.barStaticItem2, this.barEditItem2, this.barStaticItem3, this.barEditItem3, this.barStaticItem4, this.barEditItem4,
            this.barStaticItem5, this.barEditItem5, this.btnSearch, this.uiCheckMore});
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1, this.repositoryItemCheckedComboBoxEdit1, this.repositoryItemCheckedComboBoxEdit2,
            this.repositoryItemCheckedComboBoxEdit3, this.repositoryItemTextEdit1});
            // 
            // bar1: 报告与操作
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.DockRow = 0;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem4)});
            this.bar1.Text = "工具栏";
            // 
            // bar2: 查询条件
            // 
            this.bar2.BarName = "Search";
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.DockRow = 1;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem4),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditItem4),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem5),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditItem5),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSearch, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.uiCheckMore)});
            this.bar2.Text = "查询栏";
            this.barStaticItem1.Caption = "报告:";
            this.barEditItem1.Caption = "报告";
            this.barEditItem1.Edit = this.repositoryItemComboBox1;
            this.barEditItem1.Width = 260;
            this.barEditItem1.EditValueChanged += new System.EventHandler(this.barEditItem1_EditValueChanged);
            this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.barButtonItem1.Caption = "执行情景";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barRunScenario_ItemClick);
            this.barButtonItem2.Caption = "情景管理";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barManager_ItemClick);
            this.barButtonItem3.Caption = "导出";
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btExport_ItemClick);
            this.barButtonItem4.Caption = "刷新";
            this.barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barRefresh_ItemClick);
            this.barStaticItem2.Caption = "账户:";
            this.barEditItem2.Caption = "账户";
            this.barEditItem2.Edit = this.repositoryItemCheckedComboBoxEdit1;
            this.barEditItem2.Width = 130;
            this.barStaticItem3.Caption = "货币对:";
            this.barEditItem3.Caption = "货币对";
            this.barEditItem3.Edit = this.repositoryItemCheckedComboBoxEdit2;
            this.barEditItem3.Width = 130;
            this.barStaticItem4.Caption = "交易对手:";
            this.barEditItem4.Caption = "交易对手";
            this.barEditItem4.Edit = this.repositoryItemCheckedComboBoxEdit3;
            this.barEditItem4.Width = 130;
            this.barStaticItem5.Caption = "重估日期:";
            this.barEditItem5.Caption = "重估日期";
            this.barEditItem5.Edit = this.repositoryItemTextEdit1;
            this.barEditItem5.Width = 90;
            this.repositoryItemTextEdit1.ReadOnly = true;
            this.btnSearch.Caption = "查询";
            this.btnSearch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSearch_ItemClick);
            this.uiCheckMore.Caption = "更多";
            this.uiCheckMore.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.uiCheckMore_CheckedChanged);
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            // 
            // uiTableLayoutPanel: 情景、图形、指标
            // 
            this.uiTableLayoutPanel.ColumnCount = 2;
            this.uiTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.uiTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.uiTableLayoutPanel.RowCount = 15;
            this.uiTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.uiTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.uiTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiTableLayoutPanel.Name = "uiTableLayoutPanel";
            this.labelScenario.Text = "情景:";
            this.labelScenario.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.TextChanged += new System.EventHandler(this.ComboBoxEdit1_TextChanged);
            this.labelChartType.Text = "图形:";
            this.labelChartType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioGroupChartType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioGroupChartType.Name = "radioGroupChartType";
            this.radioGroupChartType.SelectedIndexChanged += new System.EventHandler(this.radioGroupChartType_SelectedIndexChanged);
            this.uiTableLayoutPanel.Controls.Add(this.labelScenario, 0, 0);
            this.uiTableLayoutPanel.Controls.Add(this.comboBoxEdit1, 1, 0);
            this.uiTableLayoutPanel.Controls.Add(this.labelChartType, 0, 1);
            this.uiTableLayoutPanel.Controls.Add(this.radioGroupChartType, 1, 1);
            string[] metrics = { "Market Value(loc)", "Cash(loc)", "Npv(loc)", "DV01", "Delta(loc)", "Gamma(loc)", "Theta(loc)", "Vega(loc)", "Rho(loc)", "Vanna(loc)", "Volga(loc)", "ForwardDelta(loc)" };
            for (int i = 0; i < this.checkEdits.Length; i++)
            {
                this.uiTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
                this.checkEdits[i].Name = "checkEdit" + (i + 1);
                this.checkEdits[i].Properties.Caption = metrics[i];
                this.checkEdits[i].Dock = System.Windows.Forms.DockStyle.Fill;
                this.checkEdits[i].CheckedChanged += new System.EventHandler(this.checkEditAll_CheckedChanged);
                this.radioGroups[i].Name = "radioGroup" + (i + 1);
                this.radioGroups[i].Dock = System.Windows.Forms.DockStyle.Fill;
                this.radioGroups[i].Properties.Columns = 2;
                this.radioGroups[i].Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "主坐标"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "次坐标")});
                this.radioGroups[i].SelectedIndexChanged += new System.EventHandler(this.radioGroupAll_SelectedIndexChanged);
                this.uiTableLayoutPanel.Controls.Add(this.checkEdits[i], 0, i + 2);
                this.uiTableLayoutPanel.Controls.Add(this.radioGroups[i], 1, i + 2);
            }
            this.uiTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // chart
            // 
            this.chart.Diagram = xyDiagram1;
            this.chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart.Name = "chart";
            xyDiagram1.AxisX.Title.Text = "情景";
            xyDiagram1.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram1.AxisY.Title.Text = "数值";
            xyDiagram1.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            // 
            // gridControl1 / gridView1: 各情景的头寸汇总
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcScenario, this.gcRevalDate, this.gcMktVal, this.gcPL, this.gcPLocalCcy, this.gcDV, this.gcDelta, this.gcGamma,
            this.gcTheta, this.gcVega, this.gcRho, this.gcVanna, this.gcVolga, this.gcForwardDelta});
            InitColumn(this.gcScenario, "ScenarioShortname", "情景", 0);
            InitColumn(this.gcRevalDate, "RevalDate", "重估日期", 1);
            InitColumn(this.gcMktVal, "Martketvalueloc", "Market Value", 2);
            InitColumn(this.gcPL, "Cashflowloc", "Cash", 3);
            InitColumn(this.gcPLocalCcy, "Npv", "NPV", 4);
            InitColumn(this.gcDV, "Dv01", "DV01", 5);
            InitColumn(this.gcDelta, "Deltaportccy", "Delta", 6);
            InitColumn(this.gcGamma, "Gammaportccy", "Gamma", 7);
            InitColumn(this.gcTheta, "Thetaportccy", "Theta", 8);
            InitColumn(this.gcVega, "Vegaportccy", "Vega", 9);
            InitColumn(this.gcRho, "Rhoccy1", "Rho", -1);
            InitColumn(this.gcVanna, "Vanna", "Vanna", -1);
            InitColumn(this.gcVolga, "Volga", "Volga", -1);
            InitColumn(this.gcForwardDelta, "ForwardDelta", "ForwardDelta", -1);
            // 
            // splitContainerControl2: 图表在上，表格在下
            // 
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.Horizontal = false;
            this.splitContainerControl2.Panel1.Controls.Add(this.chart);
            this.splitContainerControl2.Panel2.Controls.Add(this.gridControl1);
            this.splitContainerControl2.SplitterPosition = 300;
            // 
            // splitContainerControl1: 指标在左
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Panel1.Controls.Add(this.uiTableLayoutPanel);
            this.splitContainerControl1.Panel2.Controls.Add(this.splitContainerControl2);
            this.splitContainerControl1.SplitterPosition = 320;
            // 
            // ScenarioAnalysisGUI
            // 
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ScenarioAnalysisGUI";
            this.Size = new System.Drawing.Size(1000, 640);
            this.Load += new System.EventHandler(this.ScenarioAnalysisGUI_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart)).EndInit();
            this.ResumeLayout(false);
        }

        private void InitColumn(DevExpress.XtraGrid.Columns.GridColumn column, string field, string caption, int visibleIndex)
        {
            column.FieldName = field;
            column.Caption = caption;
            column.Name = "gc" + field;
            column.Visible = visibleIndex >= 0;
            column.VisibleIndex = visibleIndex;
            column.Width = 100;
        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarEditItem barEditItem2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEdit1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem3;
        private DevExpress.XtraBars.BarEditItem barEditItem3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEdit2;
        private DevExpress.XtraBars.BarStaticItem barStaticItem4;
        private DevExpress.XtraBars.BarEditItem barEditItem4;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEdit3;
        private DevExpress.XtraBars.BarStaticItem barStaticItem5;
        private DevExpress.XtraBars.BarEditItem barEditItem5;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarButtonItem btnSearch;
        private DevExpress.XtraBars.BarCheckItem uiCheckMore;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private System.Windows.Forms.TableLayoutPanel uiTableLayoutPanel;
        private DevExpress.XtraEditors.LabelControl labelScenario;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.LabelControl labelChartType;
        private DevExpress.XtraEditors.RadioGroup radioGroupChartType;
        private DevExpress.XtraCharts.ChartControl chart;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gcScenario;
        private DevExpress.XtraGrid.Columns.GridColumn gcRevalDate;
        private DevExpress.XtraGrid.Columns.GridColumn gcMktVal;
        private DevExpress.XtraGrid.Columns.GridColumn gcPL;
        private DevExpress.XtraGrid.Columns.GridColumn gcPLocalCcy;
        private DevExpress.XtraGrid.Columns.GridColumn gcDV;
        private DevExpress.XtraGrid.Columns.GridColumn gcDelta;
        private DevExpress.XtraGrid.Columns.GridColumn gcGamma;
        private DevExpress.XtraGrid.Columns.GridColumn gcTheta;
        private DevExpress.XtraGrid.Columns.GridColumn gcVega;
        private DevExpress.XtraGrid.Columns.GridColumn gcRho;
        private DevExpress.XtraGrid.Columns.GridColumn gcVanna;
        private DevExpress.XtraGrid.Columns.GridColumn gcVolga;
        private DevExpress.XtraGrid.Columns.GridColumn gcForwardDelta;
        private DevExpress.XtraEditors.CheckEdit[] checkEdits;
        private DevExpress.XtraEditors.RadioGroup[] radioGroups;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraEditors.RadioGroup radioGroup2;
        private DevExpress.XtraEditors.RadioGroup radioGroup3;
        private DevExpress.XtraEditors.RadioGroup radioGroup4;
        private DevExpress.XtraEditors.RadioGroup radioGroup5;
        private DevExpress.XtraEditors.RadioGroup radioGroup6;
        private DevExpress.XtraEditors.RadioGroup radioGroup7;
        private DevExpress.XtraEditors.RadioGroup radioGroup8;
        private DevExpress.XtraEditors.RadioGroup radioGroup9;
        private DevExpress.XtraEditors.RadioGroup radioGroup10;
        private DevExpress.XtraEditors.RadioGroup radioGroup11;
        private DevExpress.XtraEditors.RadioGroup radioGroup12;
    }
}
