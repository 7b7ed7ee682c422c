namespace Brivalin.Plugin.Quariro.Rk.RiskManager.SensitivityAnalysis
{
    partial class SensitivityAnalysisGUI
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SensitivityAnalysisGUI));
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel1 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.SeriesPoint seriesPoint1 = new DevExpress.XtraCharts.SeriesPoint("A", new object[] {
            ((object)(1700D))});
            DevExpress.XtraCharts.SeriesPoint seriesPoint2 = new DevExpress.XtraCharts.SeriesPoint("B", new object[] {
            ((object)(900D))});
            DevExpress.XtraCharts.SeriesPoint seriesPoint3 = new DevExpress.XtraCharts.SeriesPoint("C", new object[] {
            ((object)(500D))});
            DevExpress.XtraCharts.SeriesPoint seriesPoint4 = new DevExpress.XtraCharts.SeriesPoint("D", new object[] {
            ((object)(300D))});
            DevExpress.XtraCharts.SeriesPoint seriesPoint5 = new DevExpress.XtraCharts.SeriesPoint("E", new object[] {
            ((object)(200D))});
            DevExpress.XtraCharts.SeriesPoint seriesPoint6 = new DevExpress.XtraCharts.SeriesPoint("F", new object[] {
            ((object)(150D))});
            DevExpress.XtraCharts.SeriesPoint seriesPoint7 = new DevExpress.XtraCharts.SeriesPoint("G", new object[] {
            ((object)(500D))});
            DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.checkedListBoxControl1 = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.comSensitivitySet = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comStr = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textFrom = new DevExpress.XtraEditors.TextEdit();
            this.textChange = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.textEnd = new DevExpress.XtraEditors.TextEdit();
            this.comboChangePer = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dateReset = new DevExpress.XtraEditors.DateEdit();
            this.btnGenReport = new DevExpress.XtraEditors.SimpleButton();
            this.uiTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.radioGroupChartType = new DevExpress.XtraEditors.RadioGroup();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barStaticItem3 = new DevExpress.XtraBars.BarStaticItem();
            this.barEditItem2 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barStaticItem4 = new DevExpress.XtraBars.BarStaticItem();
            this.barEditItem3 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemCheckedComboBoxEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
            this.barStaticItem5 = new DevExpress.XtraBars.BarStaticItem();
            this.barEditItem4 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemCheckedComboBoxEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
            this.btnSearch = new DevExpress.XtraBars.BarButtonItem();
            this.uiCheckMore = new DevExpress.XtraBars.BarCheckItem();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.barEditItem5 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.barCheckItem1 = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem6 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem7 = new DevExpress.XtraBars.BarStaticItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.radioGroup2 = new DevExpress.XtraEditors.RadioGroup();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.checkEdit3 = new DevExpress.XtraEditors.CheckEdit();
            this.radioGroup3 = new DevExpress.XtraEditors.RadioGroup();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.checkEdit4 = new DevExpress.XtraEditors.CheckEdit();
            this.radioGroup4 = new DevExpress.XtraEditors.RadioGroup();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.checkEdit5 = new DevExpress.XtraEditors.CheckEdit();
            this.radioGroup5 = new DevExpress.XtraEditors.RadioGroup();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.checkEdit6 = new DevExpress.XtraEditors.CheckEdit();
            this.radioGroup6 = new DevExpress.XtraEditors.RadioGroup();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.checkEdit7 = new DevExpress.XtraEditors.CheckEdit();
            this.radioGroup7 = new DevExpress.XtraEditors.RadioGroup();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.checkEdit8 = new DevExpress.XtraEditors.CheckEdit();
            this.radioGroup8 = new DevExpress.XtraEditors.RadioGroup();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.checkEdit9 = new DevExpress.XtraEditors.CheckEdit();
            this.radioGroup9 = new DevExpress.XtraEditors.RadioGroup();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.checkEdit10 = new DevExpress.XtraEditors.CheckEdit();
            this.radioGroup10 = new DevExpress.XtraEditors.RadioGroup();
            this.tableLayoutPanel16 = new System.Windows.Forms.TableLayoutPanel();
            this.checkEdit11 = new DevExpress.XtraEditors.CheckEdit();
            this.radioGroup11 = new DevExpress.XtraEditors.RadioGroup();
            this.tableLayoutPanel17 = new System.Windows.Forms.TableLayoutPanel();
            this.checkEdit12 = new DevExpress.XtraEditors.CheckEdit();
            this.radioGroup12 = new DevExpress.XtraEditors.RadioGroup();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPx = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.chart = new DevExpress.XtraCharts.ChartControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.barManager2 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControl5 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl6 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl7 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl8 = new DevExpress.XtraBars.BarDockControl();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comSensitivitySet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comStr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textChange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboChangePer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateReset.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateReset.Properties)).BeginInit();
            this.uiTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupChartType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
            this.xtraScrollableControl1.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).BeginInit();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup2.Properties)).BeginInit();
            this.tableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup3.Properties)).BeginInit();
            this.tableLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup4.Properties)).BeginInit();
            this.tableLayoutPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup5.Properties)).BeginInit();
            this.tableLayoutPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup6.Properties)).BeginInit();
            this.tableLayoutPanel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup7.Properties)).BeginInit();
            this.tableLayoutPanel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup8.Properties)).BeginInit();
            this.tableLayoutPanel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit9.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup9.Properties)).BeginInit();
            this.tableLayoutPanel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup10.Properties)).BeginInit();
            this.tableLayoutPanel16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit11.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup11.Properties)).BeginInit();
            this.tableLayoutPanel17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit12.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup12.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2.Panel1)).BeginInit();
            this.splitContainerControl2.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2.Panel2)).BeginInit();
            this.splitContainerControl2.Panel2.SuspendLayout();
            this.splitContainerControl2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.splitContainerControl2);
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.SplitterPosition = 293;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.uiTableLayoutPanel, 0, 1);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.checkedListBoxControl1, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelControl3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelControl5, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.comSensitivitySet, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.comStr, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.textFrom, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.textChange, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelControl6, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.textEnd, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.comboChangePer, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.dateReset, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnGenReport, 3, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // checkedListBoxControl1
            // 
            this.checkedListBoxControl1.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(resources.GetObject("checkedListBoxControl1.Items"), resources.GetString("checkedListBoxControl1.Items1")),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(resources.GetObject("checkedListBoxControl1.Items2"), resources.GetString("checkedListBoxControl1.Items3")),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(resources.GetObject("checkedListBoxControl1.Items4"), resources.GetString("checkedListBoxControl1.Items5")),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(resources.GetObject("checkedListBoxControl1.Items6"), resources.GetString("checkedListBoxControl1.Items7")),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(resources.GetObject("checkedListBoxControl1.Items8"), resources.GetString("checkedListBoxControl1.Items9")),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(resources.GetObject("checkedListBoxControl1.Items10"), resources.GetString("checkedListBoxControl1.Items11")),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(resources.GetObject("checkedListBoxControl1.Items12"), resources.GetString("checkedListBoxControl1.Items13")),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(resources.GetObject("checkedListBoxControl1.Items14"), resources.GetString("checkedListBoxControl1.Items15")),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(resources.GetObject("checkedListBoxControl1.Items16"), resources.GetString("checkedListBoxControl1.Items17")),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(resources.GetObject("checkedListBoxControl1.Items18"), resources.GetString("checkedListBoxControl1.Items19")),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(resources.GetObject("checkedListBoxControl1.Items20"), resources.GetString("checkedListBoxControl1.Items21")),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(resources.GetObject("checkedListBoxControl1.Items22"), resources.GetString("checkedListBoxControl1.Items23"))});
            resources.ApplyResources(this.checkedListBoxControl1, "checkedListBoxControl1");
            this.checkedListBoxControl1.Name = "checkedListBoxControl1";
            this.checkedListBoxControl1.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxControl1_ItemCheck);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Click += new System.EventHandler(this.labelControl4_Click);
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // comSensitivitySet
            // 
            resources.ApplyResources(this.comSensitivitySet, "comSensitivitySet");
            this.tableLayoutPanel1.SetColumnSpan(this.comSensitivitySet, 2);
            this.comSensitivitySet.Name = "comSensitivitySet";
            this.comSensitivitySet.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comSensitivitySet.Properties.Buttons"))))});
            this.comSensitivitySet.Properties.Items.AddRange(new object[] {
            resources.GetString("comSensitivitySet.Properties.Items")});
            this.comSensitivitySet.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comSensitivitySet.EditValueChanged += new System.EventHandler(this.comSensitivitySet_EditValueChanged);
            // 
            // comStr
            // 
            resources.ApplyResources(this.comStr, "comStr");
            this.tableLayoutPanel1.SetColumnSpan(this.comStr, 3);
            this.comStr.Name = "comStr";
            this.comStr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comStr.Properties.Buttons"))))});
            this.comStr.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // textFrom
            // 
            resources.ApplyResources(this.textFrom, "textFrom");
            this.textFrom.Name = "textFrom";
            this.textFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textFrom_KeyPress);
            // 
            // textChange
            // 
            resources.ApplyResources(this.textChange, "textChange");
            this.tableLayoutPanel1.SetColumnSpan(this.textChange, 2);
            this.textChange.Name = "textChange";
            this.textChange.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textChange_KeyPress);
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // textEnd
            // 
            resources.ApplyResources(this.textEnd, "textEnd");
            this.textEnd.Name = "textEnd";
            this.textEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textFrom_KeyPress);
            // 
            // comboChangePer
            // 
            resources.ApplyResources(this.comboChangePer, "comboChangePer");
            this.comboChangePer.Name = "comboChangePer";
            this.comboChangePer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboChangePer.Properties.Buttons"))))});
            this.comboChangePer.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboChangePer.SelectedValueChanged += new System.EventHandler(this.comboChangePer_SelectedValueChanged);
            // 
            // dateReset
            // 
            resources.ApplyResources(this.dateReset, "dateReset");
            this.tableLayoutPanel1.SetColumnSpan(this.dateReset, 2);
            this.dateReset.Name = "dateReset";
            this.dateReset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateReset.Properties.Buttons"))))});
            this.dateReset.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // btnGenReport
            // 
            resources.ApplyResources(this.btnGenReport, "btnGenReport");
            this.btnGenReport.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(199)))), ((int)(((byte)(200)))));
            this.btnGenReport.Appearance.Options.UseBackColor = true;
            this.btnGenReport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnGenReport.ImageOptions.Image")));
            this.btnGenReport.Name = "btnGenReport";
            this.btnGenReport.Click += new System.EventHandler(this.btnGenReport_Click);
            // 
            // uiTableLayoutPanel
            // 
            resources.ApplyResources(this.uiTableLayoutPanel, "uiTableLayoutPanel");
            this.uiTableLayoutPanel.Controls.Add(this.labelControl8, 0, 1);
            this.uiTableLayoutPanel.Controls.Add(this.labelControl9, 0, 0);
            this.uiTableLayoutPanel.Controls.Add(this.radioGroupChartType, 1, 0);
            this.uiTableLayoutPanel.Controls.Add(this.xtraScrollableControl1, 1, 1);
            this.uiTableLayoutPanel.Name = "uiTableLayoutPanel";
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // radioGroupChartType
            // 
            resources.ApplyResources(this.radioGroupChartType, "radioGroupChartType");
            this.radioGroupChartType.MenuManager = this.barManager1;
            this.radioGroupChartType.Name = "radioGroupChartType";
            this.radioGroupChartType.SelectedIndexChanged += new System.EventHandler(this.radioGroupChartType_SelectedIndexChanged);
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControl1);
            this.barManager1.DockControls.Add(this.barDockControl2);
            this.barManager1.DockControls.Add(this.barDockControl3);
            this.barManager1.DockControls.Add(this.barDockControl4);
            this.barManager1.DockControls.Add(this.standaloneBarDockControl1);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1,
            this.barEditItem1,
            this.barStaticItem1,
            this.barButtonItem2,
            this.barStaticItem2,
            this.barStaticItem3,
            this.barStaticItem4,
            this.barEditItem3,
            this.barStaticItem5,
            this.barEditItem4,
            this.btnSearch,
            this.barEditItem5,
            this.barCheckItem1,
            this.barButtonItem5,
            this.barEditItem2,
            this.barStaticItem6,
            this.barStaticItem7,
            this.uiCheckMore});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 22;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemComboBox1,
            this.repositoryItemTextEdit2,
            this.repositoryItemCheckedComboBoxEdit1,
            this.repositoryItemCheckedComboBoxEdit2,
            this.repositoryItemCheckEdit1,
            this.repositoryItemTextEdit3,
            this.repositoryItemTextEdit4});
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.FloatLocation = new System.Drawing.Point(51, 129);
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItem1, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barEditItem1, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItem2, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem2)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // barButtonItem1
            // 
            resources.ApplyResources(this.barButtonItem1, "barButtonItem1");
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.ImageOptions.ImageIndex = ((int)(resources.GetObject("barButtonItem1.ImageOptions.ImageIndex")));
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barGenReport_ItemClick);
            // 
            // barEditItem1
            // 
            resources.ApplyResources(this.barEditItem1, "barEditItem1");
            this.barEditItem1.Edit = this.repositoryItemComboBox1;
            this.barEditItem1.Id = 3;
            this.barEditItem1.Name = "barEditItem1";
            this.barEditItem1.EditValueChanged += new System.EventHandler(this.barEditItem1_EditValueChanged);
            // 
            // repositoryItemComboBox1
            // 
            resources.ApplyResources(this.repositoryItemComboBox1, "repositoryItemComboBox1");
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox1.Buttons"))))});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barButtonItem2
            // 
            resources.ApplyResources(this.barButtonItem2, "barButtonItem2");
            this.barButtonItem2.Id = 5;
            this.barButtonItem2.ImageOptions.ImageIndex = ((int)(resources.GetObject("barButtonItem2.ImageOptions.ImageIndex")));
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btExport_ItemClick);
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.barStaticItem1, "barStaticItem1");
            this.barStaticItem1.Id = 4;
            this.barStaticItem1.Name = "barStaticItem1";
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItem2.Id = 6;
            this.barStaticItem2.Name = "barStaticItem2";
            // 
            // bar2
            // 
            this.bar2.BarName = "Custom 3";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar2.FloatLocation = new System.Drawing.Point(502, 122);
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem4),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem5),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditItem4),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnSearch, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.uiCheckMore)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.RotateWhenVertical = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.StandaloneBarDockControl = this.standaloneBarDockControl1;
            resources.ApplyResources(this.bar2, "bar2");
            // 
            // barStaticItem3
            // 
            resources.ApplyResources(this.barStaticItem3, "barStaticItem3");
            this.barStaticItem3.Id = 7;
            this.barStaticItem3.Name = "barStaticItem3";
            // 
            // barEditItem2
            // 
            resources.ApplyResources(this.barEditItem2, "barEditItem2");
            this.barEditItem2.Edit = this.repositoryItemTextEdit4;
            this.barEditItem2.Id = 18;
            this.barEditItem2.Name = "barEditItem2";
            // 
            // repositoryItemTextEdit4
            // 
            resources.ApplyResources(this.repositoryItemTextEdit4, "repositoryItemTextEdit4");
            this.repositoryItemTextEdit4.Name = "repositoryItemTextEdit4";
            // 
            // barStaticItem4
            // 
            resources.ApplyResources(this.barStaticItem4, "barStaticItem4");
            this.barStaticItem4.Id = 9;
            this.barStaticItem4.Name = "barStaticItem4";
            // 
            // barEditItem3
            // 
            this.barEditItem3.Edit = this.repositoryItemCheckedComboBoxEdit1;
            resources.ApplyResources(this.barEditItem3, "barEditItem3");
            this.barEditItem3.Id = 10;
            this.barEditItem3.Name = "barEditItem3";
            // 
            // repositoryItemCheckedComboBoxEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckedComboBoxEdit1, "repositoryItemCheckedComboBoxEdit1");
            this.repositoryItemCheckedComboBoxEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemCheckedComboBoxEdit1.Buttons"))))});
            this.repositoryItemCheckedComboBoxEdit1.Name = "repositoryItemCheckedComboBoxEdit1";
            this.repositoryItemCheckedComboBoxEdit1.EditValueChanged += new System.EventHandler(this.repositoryItemCheckedComboBoxEdit1_EditValueChanged);
            // 
            // barStaticItem5
            // 
            resources.ApplyResources(this.barStaticItem5, "barStaticItem5");
            this.barStaticItem5.Id = 11;
            this.barStaticItem5.Name = "barStaticItem5";
            // 
            // barEditItem4
            // 
            this.barEditItem4.Edit = this.repositoryItemCheckedComboBoxEdit2;
            resources.ApplyResources(this.barEditItem4, "barEditItem4");
            this.barEditItem4.Id = 12;
            this.barEditItem4.Name = "barEditItem4";
            // 
            // repositoryItemCheckedComboBoxEdit2
            // 
            resources.ApplyResources(this.repositoryItemCheckedComboBoxEdit2, "repositoryItemCheckedComboBoxEdit2");
            this.repositoryItemCheckedComboBoxEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemCheckedComboBoxEdit2.Buttons"))))});
            this.repositoryItemCheckedComboBoxEdit2.Name = "repositoryItemCheckedComboBoxEdit2";
            this.repositoryItemCheckedComboBoxEdit2.SeparatorChar = '|';
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Id = 13;
            this.btnSearch.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnSearch.ImageOptions.ImageIndex")));
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSearch_ItemClick);
            // 
            // uiCheckMore
            // 
            this.uiCheckMore.BindableChecked = true;
            resources.ApplyResources(this.uiCheckMore, "uiCheckMore");
            this.uiCheckMore.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            this.uiCheckMore.Checked = true;
            this.uiCheckMore.Id = 21;
            this.uiCheckMore.Name = "uiCheckMore";
            this.uiCheckMore.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.uiCheckMore_CheckedChanged);
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.CausesValidation = false;
            resources.ApplyResources(this.standaloneBarDockControl1, "standaloneBarDockControl1");
            this.standaloneBarDockControl1.Manager = this.barManager1;
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            resources.ApplyResources(this.barDockControl1, "barDockControl1");
            this.barDockControl1.Manager = this.barManager1;
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            resources.ApplyResources(this.barDockControl2, "barDockControl2");
            this.barDockControl2.Manager = this.barManager1;
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            resources.ApplyResources(this.barDockControl3, "barDockControl3");
            this.barDockControl3.Manager = this.barManager1;
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            resources.ApplyResources(this.barDockControl4, "barDockControl4");
            this.barDockControl4.Manager = this.barManager1;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "查找.png");
            this.imageCollection1.Images.SetKeyName(1, "导出.png");
            this.imageCollection1.Images.SetKeyName(2, "批处理 - 副本.png");
            // 
            // barEditItem5
            // 
            this.barEditItem5.Edit = this.repositoryItemCheckEdit1;
            resources.ApplyResources(this.barEditItem5, "barEditItem5");
            this.barEditItem5.EditValue = false;
            this.barEditItem5.Id = 14;
            this.barEditItem5.Name = "barEditItem5";
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // barCheckItem1
            // 
            resources.ApplyResources(this.barCheckItem1, "barCheckItem1");
            this.barCheckItem1.CausesValidation = true;
            this.barCheckItem1.Id = 15;
            this.barCheckItem1.Name = "barCheckItem1";
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Id = 16;
            this.barButtonItem5.Name = "barButtonItem5";
            // 
            // barStaticItem6
            // 
            resources.ApplyResources(this.barStaticItem6, "barStaticItem6");
            this.barStaticItem6.Id = 19;
            this.barStaticItem6.Name = "barStaticItem6";
            // 
            // barStaticItem7
            // 
            resources.ApplyResources(this.barStaticItem7, "barStaticItem7");
            this.barStaticItem7.Id = 20;
            this.barStaticItem7.Name = "barStaticItem7";
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemTextEdit2
            // 
            resources.ApplyResources(this.repositoryItemTextEdit2, "repositoryItemTextEdit2");
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // repositoryItemTextEdit3
            // 
            resources.ApplyResources(this.repositoryItemTextEdit3, "repositoryItemTextEdit3");
            this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.tableLayoutPanel5);
            resources.ApplyResources(this.xtraScrollableControl1, "xtraScrollableControl1");
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel6, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel7, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel8, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel9, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel10, 0, 4);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel11, 0, 5);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel12, 0, 6);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel13, 0, 7);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel14, 0, 8);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel15, 0, 9);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel16, 0, 10);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel17, 0, 11);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.checkEdit1, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.radioGroup1, 0, 1);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // checkEdit1
            // 
            resources.ApplyResources(this.checkEdit1, "checkEdit1");
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
            this.checkEdit1.CheckedChanged += new System.EventHandler(this.checkEditAll_CheckedChanged);
            // 
            // radioGroup1
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.radioGroup1, 2);
            resources.ApplyResources(this.radioGroup1, "radioGroup1");
            this.radioGroup1.Name = "radioGroup1";
            this.radioGroup1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroup1.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroup1.Properties.Items"), resources.GetString("radioGroup1.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroup1.Properties.Items2"), resources.GetString("radioGroup1.Properties.Items3"))});
            this.radioGroup1.SelectedIndexChanged += new System.EventHandler(this.radioGroupAll_SelectedIndexChanged);
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.checkEdit2, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.radioGroup2, 0, 1);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // checkEdit2
            // 
            resources.ApplyResources(this.checkEdit2, "checkEdit2");
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Properties.Caption = resources.GetString("checkEdit2.Properties.Caption");
            this.checkEdit2.CheckedChanged += new System.EventHandler(this.checkEditAll_CheckedChanged);
            // 
            // radioGroup2
            // 
            this.tableLayoutPanel7.SetColumnSpan(this.radioGroup2, 2);
            resources.ApplyResources(this.radioGroup2, "radioGroup2");
            this.radioGroup2.Name = "radioGroup2";
            this.radioGroup2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroup2.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup2.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroup2.Properties.Items"), resources.GetString("radioGroup2.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroup2.Properties.Items2"), resources.GetString("radioGroup2.Properties.Items3"))});
            this.radioGroup2.SelectedIndexChanged += new System.EventHandler(this.radioGroupAll_SelectedIndexChanged);
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Controls.Add(this.checkEdit3, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.radioGroup3, 0, 1);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // checkEdit3
            // 
            resources.ApplyResources(this.checkEdit3, "checkEdit3");
            this.checkEdit3.Name = "checkEdit3";
            this.checkEdit3.Properties.Caption = resources.GetString("checkEdit3.Properties.Caption");
            this.checkEdit3.CheckedChanged += new System.EventHandler(this.checkEditAll_CheckedChanged);
            // 
            // radioGroup3
            // 
            this.tableLayoutPanel8.SetColumnSpan(this.radioGroup3, 2);
            resources.ApplyResources(this.radioGroup3, "radioGroup3");
            this.radioGroup3.Name = "radioGroup3";
            this.radioGroup3.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroup3.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup3.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroup3.Properties.Items"), resources.GetString("radioGroup3.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroup3.Properties.Items2"), resources.GetString("radioGroup3.Properties.Items3"))});
            this.radioGroup3.SelectedIndexChanged += new System.EventHandler(this.radioGroupAll_SelectedIndexChanged);
            // 
            // tableLayoutPanel9
            // 
            resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
            this.tableLayoutPanel9.Controls.Add(this.checkEdit4, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.radioGroup4, 0, 1);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // checkEdit4
            // 
            resources.ApplyResources(this.checkEdit4, "checkEdit4");
            this.checkEdit4.Name = "checkEdit4";
            this.checkEdit4.Properties.Caption = resources.GetString("checkEdit4.Properties.Caption");
            this.checkEdit4.CheckedChanged += new System.EventHandler(this.checkEditAll_CheckedChanged);
            // 
            // radioGroup4
            // 
            this.tableLayoutPanel9.SetColumnSpan(this.radioGroup4, 2);
            resources.ApplyResources(this.radioGroup4, "radioGroup4");
            this.radioGroup4.Name = "radioGroup4";
            this.radioGroup4.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroup4.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup4.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroup4.Properties.Items"), resources.GetString("radioGroup4.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroup4.Properties.Items2"), resources.GetString("radioGroup4.Properties.Items3"))});
            this.radioGroup4.SelectedIndexChanged += new System.EventHandler(this.radioGroupAll_SelectedIndexChanged);
            // 
            // tableLayoutPanel10
            // 
            resources.ApplyResources(this.tableLayoutPanel10, "tableLayoutPanel10");
            this.tableLayoutPanel10.Controls.Add(this.checkEdit5, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.radioGroup5, 0, 1);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            // 
            // checkEdit5
            // 
            resources.ApplyResources(this.checkEdit5, "checkEdit5");
            this.checkEdit5.Name = "checkEdit5";
            this.checkEdit5.Properties.Caption = resources.GetString("checkEdit5.Properties.Caption");
            this.checkEdit5.CheckedChanged += new System.EventHandler(this.checkEditAll_CheckedChanged);
            // 
            // radioGroup5
            // 
            this.tableLayoutPanel10.SetColumnSpan(this.radioGroup5, 2);
            resources.ApplyResources(this.radioGroup5, "radioGroup5");
            this.radioGroup5.Name = "radioGroup5";
            this.radioGroup5.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroup5.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup5.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup5.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroup5.Properties.Items"), resources.GetString("radioGroup5.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroup5.Properties.Items2"), resources.GetString("radioGroup5.Properties.Items3"))});
            this.radioGroup5.SelectedIndexChanged += new System.EventHandler(this.radioGroupAll_SelectedIndexChanged);
            // 
            // tableLayoutPanel11
            // 
            resources.ApplyResources(this.tableLayoutPanel11, "tableLayoutPanel11");
            this.tableLayoutPanel11.Controls.Add(this.checkEdit6, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.radioGroup6, 0, 1);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            // 
            // checkEdit6
            // 
            resources.ApplyResources(this.checkEdit6, "checkEdit6");
            this.checkEdit6.Name = "checkEdit6";
            this.checkEdit6.Properties.Caption = resources.GetString("checkEdit6.Properties.Caption");
            this.checkEdit6.CheckedChanged += new System.EventHandler(this.checkEditAll_CheckedChanged);
            // 
            // radioGroup6
            // 
            this.tableLayoutPanel11.SetColumnSpan(this.radioGroup6, 2);
            resources.ApplyResources(this.radioGroup6, "radioGroup6");
            this.radioGroup6.Name = "radioGroup6";
            this.radioGroup6.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroup6.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup6.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup6.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroup6.Properties.Items"), resources.GetString("radioGroup6.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroup6.Properties.Items2"), resources.GetString("radioGroup6.Properties.Items3"))});
            this.radioGroup6.SelectedIndexChanged += new System.EventHandler(this.radioGroupAll_SelectedIndexChanged);
            // 
            // tableLayoutPanel12
            // 
            resources.ApplyResources(this.tableLayoutPanel12, "tableLayoutPanel12");
            this.tableLayoutPanel12.Controls.Add(this.checkEdit7, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.radioGroup7, 0, 1);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            // 
            // checkEdit7
            // 
            resources.ApplyResources(this.checkEdit7, "checkEdit7");
            this.checkEdit7.Name = "checkEdit7";
            this.checkEdit7.Properties.Caption = resources.GetString("checkEdit7.Properties.Caption");
            this.checkEdit7.CheckedChanged += new System.EventHandler(this.checkEditAll_CheckedChanged);
            // 
            // radioGroup7
            // 
            this.tableLayoutPanel12.SetColumnSpan(this.radioGroup7, 2);
            resources.ApplyResources(this.radioGroup7, "radioGroup7");
            this.radioGroup7.Name = "radioGroup7";
            this.radioGroup7.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroup7.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup7.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup7.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroup7.Properties.Items"), resources.GetString("radioGroup7.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroup7.Properties.Items2"), resources.GetString("radioGroup7.Properties.Items3"))});
            this.radioGroup7.SelectedIndexChanged += new System.EventHandler(this.radioGroupAll_SelectedIndexChanged);
            // 
            // tableLayoutPanel13
            // 
            resources.ApplyResources(this.tableLayoutPanel13, "tableLayoutPanel13");
            this.tableLayoutPanel13.Controls.Add(this.checkEdit8, 0, 0);
            this.tableLayoutPanel13.Controls.Add(this.radioGroup8, 0, 1);
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            // 
            // checkEdit8
            // 
            resources.ApplyResources(this.checkEdit8, "checkEdit8");
            this.checkEdit8.Name = "checkEdit8";
            this.checkEdit8.Properties.Caption = resources.GetString("checkEdit8.Properties.Caption");
            this.checkEdit8.CheckedChanged += new System.EventHandler(this.checkEditAll_CheckedChanged);
            // 
            // radioGroup8
            // 
            this.tableLayoutPanel13.SetColumnSpan(this.radioGroup8, 2);
            resources.ApplyResources(this.radioGroup8, "radioGroup8");
            this.radioGroup8.Name = "radioGroup8";
            this.radioGroup8.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroup8.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup8.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup8.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroup8.Properties.Items"), resources.GetString("radioGroup8.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroup8.Properties.Items2"), resources.GetString("radioGroup8.Properties.Items3"))});
            this.radioGroup8.SelectedIndexChanged += new System.EventHandler(this.radioGroupAll_SelectedIndexChanged);
            // 
            // tableLayoutPanel14
            // 
            resources.ApplyResources(this.tableLayoutPanel14, "tableLayoutPanel14");
            this.tableLayoutPanel14.Controls.Add(this.checkEdit9, 0, 0);
            this.tableLayoutPanel14.Controls.Add(this.radioGroup9, 0, 1);
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            // 
            // checkEdit9
            // 
            resources.ApplyResources(this.checkEdit9, "checkEdit9");
            this.checkEdit9.Name = "checkEdit9";
            this.checkEdit9.Properties.Caption = resources.GetString("checkEdit9.Properties.Caption");
            this.checkEdit9.CheckedChanged += new System.EventHandler(this.checkEditAll_CheckedChanged);
            // 
            // radioGroup9
            // 
            this.tableLayoutPanel14.SetColumnSpan(this.radioGroup9, 2);
            resources.ApplyResources(this.radioGroup9, "radioGroup9");
            this.radioGroup9.Name = "radioGroup9";
            this.radioGroup9.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroup9.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup9.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup9.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroup9.Properties.Items"), resources.GetString("radioGroup9.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroup9.Properties.Items2"), resources.GetString("radioGroup9.Properties.Items3"))});
            this.radioGroup9.SelectedIndexChanged += new System.EventHandler(this.radioGroupAll_SelectedIndexChanged);
            // 
            // tableLayoutPanel15
            // 
            resources.ApplyResources(this.tableLayoutPanel15, "tableLayoutPanel15");
            this.tableLayoutPanel15.Controls.Add(this.checkEdit10, 0, 0);
            this.tableLayoutPanel15.Controls.Add(this.radioGroup10, 0, 1);
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            // 
            // checkEdit10
            // 
            resources.ApplyResources(this.checkEdit10, "checkEdit10");
            this.checkEdit10.Name = "checkEdit10";
            this.checkEdit10.Properties.Caption = resources.GetString("checkEdit10.Properties.Caption");
            this.checkEdit10.CheckedChanged += new System.EventHandler(this.checkEditAll_CheckedChanged);
            // 
            // radioGroup10
            // 
            this.tableLayoutPanel15.SetColumnSpan(this.radioGroup10, 2);
            resources.ApplyResources(this.radioGroup10, "radioGroup10");
            this.radioGroup10.Name = "radioGroup10";
            this.radioGroup10.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroup10.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup10.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup10.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroup10.Properties.Items"), resources.GetString("radioGroup10.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroup10.Properties.Items2"), resources.GetString("radioGroup10.Properties.Items3"))});
            this.radioGroup10.SelectedIndexChanged += new System.EventHandler(this.radioGroupAll_SelectedIndexChanged);
            // 
            // tableLayoutPanel16
            // 
            resources.ApplyResources(this.tableLayoutPanel16, "tableLayoutPanel16");
            this.tableLayoutPanel16.Controls.Add(this.checkEdit11, 0, 0);
            this.tableLayoutPanel16.Controls.Add(this.radioGroup11, 0, 1);
            this.tableLayoutPanel16.Name = "tableLayoutPanel16";
            // 
            // checkEdit11
            // 
            resources.ApplyResources(this.checkEdit11, "checkEdit11");
            this.checkEdit11.Name = "checkEdit11";
            this.checkEdit11.Properties.Caption = resources.GetString("checkEdit11.Properties.Caption");
            this.checkEdit11.CheckedChanged += new System.EventHandler(this.checkEditAll_CheckedChanged);
            // 
            // radioGroup11
            // 
            this.tableLayoutPanel16.SetColumnSpan(this.radioGroup11, 2);
            resources.ApplyResources(this.radioGroup11, "radioGroup11");
            this.radioGroup11.Name = "radioGroup11";
            this.radioGroup11.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroup11.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup11.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup11.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroup11.Properties.Items"), resources.GetString("radioGroup11.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroup11.Properties.Items2"), resources.GetString("radioGroup11.Properties.Items3"))});
            this.radioGroup11.SelectedIndexChanged += new System.EventHandler(this.radioGroupAll_SelectedIndexChanged);
            // 
            // tableLayoutPanel17
            // 
            resources.ApplyResources(this.tableLayoutPanel17, "tableLayoutPanel17");
            this.tableLayoutPanel17.Controls.Add(this.checkEdit12, 0, 0);
            this.tableLayoutPanel17.Controls.Add(this.radioGroup12, 0, 1);
            this.tableLayoutPanel17.Name = "tableLayoutPanel17";
            // 
            // checkEdit12
            // 
            resources.ApplyResources(this.checkEdit12, "checkEdit12");
            this.checkEdit12.Name = "checkEdit12";
            this.checkEdit12.Properties.Caption = resources.GetString("checkEdit12.Properties.Caption");
            this.checkEdit12.CheckedChanged += new System.EventHandler(this.checkEditAll_CheckedChanged);
            // 
            // radioGroup12
            // 
            this.tableLayoutPanel17.SetColumnSpan(this.radioGroup12, 2);
            resources.ApplyResources(this.radioGroup12, "radioGroup12");
            this.radioGroup12.Name = "radioGroup12";
            this.radioGroup12.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroup12.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup12.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup12.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroup12.Properties.Items"), resources.GetString("radioGroup12.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroup12.Properties.Items2"), resources.GetString("radioGroup12.Properties.Items3"))});
            this.radioGroup12.SelectedIndexChanged += new System.EventHandler(this.radioGroupAll_SelectedIndexChanged);
            // 
            // splitContainerControl2
            // 
            resources.ApplyResources(this.splitContainerControl2, "splitContainerControl2");
            this.splitContainerControl2.Horizontal = false;
            this.splitContainerControl2.Name = "splitContainerControl2";
            // 
            // splitContainerControl2.Panel1
            // 
            this.splitContainerControl2.Panel1.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.splitContainerControl2.Panel1, "splitContainerControl2.Panel1");
            // 
            // splitContainerControl2.Panel2
            // 
            this.splitContainerControl2.Panel2.Controls.Add(this.chart);
            resources.ApplyResources(this.splitContainerControl2.Panel2, "splitContainerControl2.Panel2");
            this.splitContainerControl2.SplitterPosition = 319;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.gridControl1, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.standaloneBarDockControl1, 2, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.SetColumnSpan(this.gridControl1, 3);
            // 
            // gridControl1
            // 
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridView1.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView1.Appearance.Row.Options.UseTextOptions = true;
            this.gridView1.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPx,
            this.gridColumn6,
            this.gcMktVal,
            this.gcPL,
            this.gcPLocalCcy,
            this.gcDV,
            this.gcDelta,
            this.gcGamma,
            this.gcTheta,
            this.gcVega,
            this.gcRho,
            this.gcVanna,
            this.gcVolga,
            this.gcForwardDelta});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colPx, DevExpress.Data.ColumnSortOrder.Descending)});
            // 
            // colPx
            // 
            this.colPx.AppearanceCell.Options.UseTextOptions = true;
            this.colPx.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colPx.AppearanceHeader.Options.UseTextOptions = true;
            this.colPx.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colPx, "colPx");
            this.colPx.FieldName = "Variable1Value";
            this.colPx.Name = "colPx";
            this.colPx.OptionsColumn.AllowEdit = false;
            this.colPx.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colPx.OptionsColumn.AllowMove = false;
            this.colPx.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPx.OptionsFilter.AllowFilter = false;
            // 
            // gridColumn6
            // 
            resources.ApplyResources(this.gridColumn6, "gridColumn6");
            this.gridColumn6.FieldName = "Marketspotrate";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // gcMktVal
            // 
            this.gcMktVal.AppearanceCell.Options.UseTextOptions = true;
            this.gcMktVal.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcMktVal.AppearanceHeader.Options.UseTextOptions = true;
            this.gcMktVal.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcMktVal, "gcMktVal");
            this.gcMktVal.FieldName = "Martketvalueloc";
            this.gcMktVal.Name = "gcMktVal";
            this.gcMktVal.OptionsColumn.AllowEdit = false;
            this.gcMktVal.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gcMktVal.OptionsColumn.AllowMove = false;
            this.gcMktVal.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcMktVal.OptionsFilter.AllowFilter = false;
            // 
            // gcPL
            // 
            this.gcPL.AppearanceCell.Options.UseTextOptions = true;
            this.gcPL.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcPL.AppearanceHeader.Options.UseTextOptions = true;
            this.gcPL.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcPL, "gcPL");
            this.gcPL.FieldName = "Cashflowloc";
            this.gcPL.Name = "gcPL";
            this.gcPL.OptionsColumn.AllowEdit = false;
            this.gcPL.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gcPL.OptionsColumn.AllowMove = false;
            this.gcPL.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcPL.OptionsFilter.AllowFilter = false;
            // 
            // gcPLocalCcy
            // 
            this.gcPLocalCcy.AppearanceCell.Options.UseTextOptions = true;
            this.gcPLocalCcy.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcPLocalCcy.AppearanceHeader.Options.UseTextOptions = true;
            this.gcPLocalCcy.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcPLocalCcy, "gcPLocalCcy");
            this.gcPLocalCcy.FieldName = "Npv";
            this.gcPLocalCcy.Name = "gcPLocalCcy";
            this.gcPLocalCcy.OptionsColumn.AllowEdit = false;
            this.gcPLocalCcy.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gcPLocalCcy.OptionsColumn.AllowMove = false;
            this.gcPLocalCcy.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcPLocalCcy.OptionsFilter.AllowFilter = false;
            // 
            // gcDV
            // 
            this.gcDV.AppearanceCell.Options.UseTextOptions = true;
            this.gcDV.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcDV.AppearanceHeader.Options.UseTextOptions = true;
            this.gcDV.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcDV, "gcDV");
            this.gcDV.FieldName = "Dv01";
            this.gcDV.Name = "gcDV";
            this.gcDV.OptionsColumn.AllowEdit = false;
            this.gcDV.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gcDV.OptionsColumn.AllowMove = false;
            this.gcDV.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcDV.OptionsFilter.AllowFilter = false;
            // 
            // gcDelta
            // 
            resources.ApplyResources(this.gcDelta, "gcDelta");
            this.gcDelta.FieldName = "Deltaportccy";
            this.gcDelta.Name = "gcDelta";
            this.gcDelta.OptionsColumn.AllowEdit = false;
            this.gcDelta.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gcDelta.OptionsColumn.AllowMove = false;
            this.gcDelta.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcDelta.OptionsFilter.AllowFilter = false;
            // 
            // gcGamma
            // 
            this.gcGamma.AppearanceCell.Options.UseTextOptions = true;
            this.gcGamma.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gcGamma, "gcGamma");
            this.gcGamma.FieldName = "Gammaportccy";
            this.gcGamma.Name = "gcGamma";
            this.gcGamma.OptionsColumn.AllowEdit = false;
            this.gcGamma.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gcGamma.OptionsColumn.AllowMove = false;
            this.gcGamma.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcGamma.OptionsFilter.AllowFilter = false;
            // 
            // gcTheta
            // 
            this.gcTheta.AppearanceCell.Options.UseTextOptions = true;
            this.gcTheta.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gcTheta, "gcTheta");
            this.gcTheta.FieldName = "Thetaportccy";
            this.gcTheta.Name = "gcTheta";
            this.gcTheta.OptionsColumn.AllowEdit = false;
            this.gcTheta.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gcTheta.OptionsColumn.AllowMove = false;
            this.gcTheta.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcTheta.OptionsFilter.AllowFilter = false;
            // 
            // gcVega
            // 
            this.gcVega.AppearanceCell.Options.UseTextOptions = true;
            this.gcVega.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gcVega, "gcVega");
            this.gcVega.FieldName = "Vegaportccy";
            this.gcVega.Name = "gcVega";
            this.gcVega.OptionsColumn.AllowEdit = false;
            this.gcVega.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gcVega.OptionsColumn.AllowMove = false;
            this.gcVega.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcVega.OptionsFilter.AllowFilter = false;
            // 
            // gcRho
            // 
            resources.ApplyResources(this.gcRho, "gcRho");
            this.gcRho.FieldName = "Rhoccy1";
            this.gcRho.Name = "gcRho";
            this.gcRho.OptionsColumn.AllowEdit = false;
            this.gcRho.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gcRho.OptionsColumn.AllowMove = false;
            this.gcRho.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcRho.OptionsFilter.AllowFilter = false;
            // 
            // gcVanna
            // 
            resources.ApplyResources(this.gcVanna, "gcVanna");
            this.gcVanna.FieldName = "Vanna";
            this.gcVanna.Name = "gcVanna";
            this.gcVanna.OptionsColumn.AllowEdit = false;
            this.gcVanna.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gcVanna.OptionsColumn.AllowMove = false;
            this.gcVanna.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gcVolga
            // 
            resources.ApplyResources(this.gcVolga, "gcVolga");
            this.gcVolga.FieldName = "Volga";
            this.gcVolga.Name = "gcVolga";
            this.gcVolga.OptionsColumn.AllowEdit = false;
            this.gcVolga.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gcVolga.OptionsColumn.AllowMove = false;
            this.gcVolga.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gcForwardDelta
            // 
            resources.ApplyResources(this.gcForwardDelta, "gcForwardDelta");
            this.gcForwardDelta.FieldName = "ForwardDelta";
            this.gcForwardDelta.Name = "gcForwardDelta";
            this.gcForwardDelta.OptionsColumn.AllowEdit = false;
            this.gcForwardDelta.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gcForwardDelta.OptionsColumn.AllowMove = false;
            this.gcForwardDelta.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // chart
            // 
            this.chart.AnimationStartMode = DevExpress.XtraCharts.ChartAnimationMode.OnDataChanged;
            this.chart.BorderOptions.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.chart.CrosshairOptions.GroupHeaderPattern = "{A}";
            xyDiagram1.AxisX.GridLines.Visible = true;
            xyDiagram1.AxisX.Title.Text = resources.GetString("resource.Text");
            xyDiagram1.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.GridLines.MinorVisible = true;
            xyDiagram1.AxisY.Interlaced = true;
            xyDiagram1.AxisY.Label.TextPattern = "{V:N0}";
            xyDiagram1.AxisY.Title.Text = resources.GetString("resource.Text1");
            xyDiagram1.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            this.chart.Diagram = xyDiagram1;
            resources.ApplyResources(this.chart, "chart");
            this.chart.Legend.AlignmentHorizontal = ((DevExpress.XtraCharts.LegendAlignmentHorizontal)(resources.GetObject("chart.Legend.AlignmentHorizontal")));
            this.chart.Legend.LegendID = -1;
            this.chart.Legend.Margins.Bottom = 10;
            this.chart.Legend.Margins.Left = 10;
            this.chart.Legend.Margins.Right = 10;
            this.chart.Legend.Margins.Top = 10;
            this.chart.Legend.Name = "Default Legend";
            this.chart.Name = "chart";
            pointSeriesLabel1.ResolveOverlappingMode = DevExpress.XtraCharts.ResolveOverlappingMode.JustifyAroundPoint;
            pointSeriesLabel1.TextPattern = "{A}: {V}";
            series1.Label = pointSeriesLabel1;
            series1.LegendName = "Default Legend";
            resources.ApplyResources(series1, "series1");
            series1.Points.AddRange(new DevExpress.XtraCharts.SeriesPoint[] {
            seriesPoint1,
            seriesPoint2,
            seriesPoint3,
            seriesPoint4,
            seriesPoint5,
            seriesPoint6,
            seriesPoint7});
            series1.SeriesID = 1;
            lineSeriesView1.LineMarkerOptions.Kind = DevExpress.XtraCharts.MarkerKind.Square;
            series1.View = lineSeriesView1;
            this.chart.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1};
            this.chart.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.splitContainerControl1, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // barManager2
            // 
            this.barManager2.DockControls.Add(this.barDockControl5);
            this.barManager2.DockControls.Add(this.barDockControl6);
            this.barManager2.DockControls.Add(this.barDockControl7);
            this.barManager2.DockControls.Add(this.barDockControl8);
            this.barManager2.Form = this;
            // 
            // barDockControl5
            // 
            this.barDockControl5.CausesValidation = false;
            resources.ApplyResources(this.barDockControl5, "barDockControl5");
            this.barDockControl5.Manager = this.barManager2;
            // 
            // barDockControl6
            // 
            this.barDockControl6.CausesValidation = false;
            resources.ApplyResources(this.barDockControl6, "barDockControl6");
            this.barDockControl6.Manager = this.barManager2;
            // 
            // barDockControl7
            // 
            this.barDockControl7.CausesValidation = false;
            resources.ApplyResources(this.barDockControl7, "barDockControl7");
            this.barDockControl7.Manager = this.barManager2;
            // 
            // barDockControl8
            // 
            this.barDockControl8.CausesValidation = false;
            resources.ApplyResources(this.barDockControl8, "barDockControl8");
            this.barDockControl8.Manager = this.barManager2;
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.Controls.Add(this.barDockControl7);
            this.Controls.Add(this.barDockControl8);
            this.Controls.Add(this.barDockControl6);
            this.Controls.Add(this.barDockControl5);
            this.Name = "SensitivityAnalysisGUI";
            this.Load += new System.EventHandler(this.SensitivityAnalysisGUI_Load);
            this.Controls.SetChildIndex(this.barDockControl5, 0);
            this.Controls.SetChildIndex(this.barDockControl6, 0);
            this.Controls.SetChildIndex(this.barDockControl8, 0);
            this.Controls.SetChildIndex(this.barDockControl7, 0);
            this.Controls.SetChildIndex(this.barDockControl1, 0);
            this.Controls.SetChildIndex(this.barDockControl2, 0);
            this.Controls.SetChildIndex(this.barDockControl4, 0);
            this.Controls.SetChildIndex(this.barDockControl3, 0);
            this.Controls.SetChildIndex(this.panelControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comSensitivitySet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comStr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textChange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboChangePer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateReset.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateReset.Properties)).EndInit();
            this.uiTableLayoutPanel.ResumeLayout(false);
            this.uiTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupChartType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
            this.xtraScrollableControl1.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).EndInit();
            this.tableLayoutPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup2.Properties)).EndInit();
            this.tableLayoutPanel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup3.Properties)).EndInit();
            this.tableLayoutPanel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup4.Properties)).EndInit();
            this.tableLayoutPanel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup5.Properties)).EndInit();
            this.tableLayoutPanel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup6.Properties)).EndInit();
            this.tableLayoutPanel12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup7.Properties)).EndInit();
            this.tableLayoutPanel13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup8.Properties)).EndInit();
            this.tableLayoutPanel14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit9.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup9.Properties)).EndInit();
            this.tableLayoutPanel15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup10.Properties)).EndInit();
            this.tableLayoutPanel16.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit11.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup11.Properties)).EndInit();
            this.tableLayoutPanel17.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit12.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup12.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2.Panel1)).EndInit();
            this.splitContainerControl2.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2.Panel2)).EndInit();
            this.splitContainerControl2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colPx;
        private DevExpress.XtraGrid.Columns.GridColumn gcPLocalCcy;
        private DevExpress.XtraGrid.Columns.GridColumn gcMktVal;
        private DevExpress.XtraGrid.Columns.GridColumn gcPL;
        private DevExpress.XtraGrid.Columns.GridColumn gcGamma;
        private DevExpress.XtraGrid.Columns.GridColumn gcVega;
        private DevExpress.XtraGrid.Columns.GridColumn gcTheta;
        private DevExpress.XtraGrid.Columns.GridColumn gcDV;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.ComboBoxEdit comSensitivitySet;
        private DevExpress.XtraEditors.ComboBoxEdit comStr;
        private DevExpress.XtraEditors.TextEdit textFrom;
        private DevExpress.XtraEditors.TextEdit textChange;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit textEnd;
        private DevExpress.XtraEditors.ComboBoxEdit comboChangePer;
        private DevExpress.XtraEditors.DateEdit dateReset;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarStaticItem barStaticItem3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraBars.BarStaticItem barStaticItem4;
        private DevExpress.XtraBars.BarEditItem barEditItem3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEdit1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem5;
        private DevExpress.XtraBars.BarEditItem barEditItem4;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEdit2;
        private DevExpress.XtraBars.BarButtonItem btnSearch;
        private DevExpress.XtraBars.BarEditItem barEditItem5;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        protected internal DevExpress.XtraBars.BarCheckItem barCheckItem1;
        private DevExpress.XtraBars.BarDockControl barDockControl7;
        private DevExpress.XtraBars.BarDockControl barDockControl8;
        private DevExpress.XtraBars.BarDockControl barDockControl6;
        private DevExpress.XtraBars.BarDockControl barDockControl5;
        private DevExpress.XtraBars.BarManager barManager2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraBars.BarEditItem barEditItem2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
        private DevExpress.XtraBars.BarStaticItem barStaticItem6;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnGenReport;
        private DevExpress.XtraGrid.Columns.GridColumn gcVanna;
        private DevExpress.XtraGrid.Columns.GridColumn gcVolga;
        private DevExpress.XtraGrid.Columns.GridColumn gcForwardDelta;
        private DevExpress.XtraBars.BarStaticItem barStaticItem7;
        private DevExpress.XtraBars.BarCheckItem uiCheckMore;
        private DevExpress.XtraGrid.Columns.GridColumn gcDelta;
        private DevExpress.XtraGrid.Columns.GridColumn gcRho;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraCharts.ChartControl chart;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel uiTableLayoutPanel;
        private DevExpress.XtraEditors.RadioGroup radioGroupChartType;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControl1;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.RadioGroup radioGroup2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private DevExpress.XtraEditors.CheckEdit checkEdit3;
        private DevExpress.XtraEditors.RadioGroup radioGroup3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private DevExpress.XtraEditors.CheckEdit checkEdit4;
        private DevExpress.XtraEditors.RadioGroup radioGroup4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private DevExpress.XtraEditors.CheckEdit checkEdit5;
        private DevExpress.XtraEditors.RadioGroup radioGroup5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private DevExpress.XtraEditors.CheckEdit checkEdit6;
        private DevExpress.XtraEditors.RadioGroup radioGroup6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private DevExpress.XtraEditors.CheckEdit checkEdit7;
        private DevExpress.XtraEditors.RadioGroup radioGroup7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private DevExpress.XtraEditors.CheckEdit checkEdit8;
        private DevExpress.XtraEditors.RadioGroup radioGroup8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private DevExpress.XtraEditors.CheckEdit checkEdit9;
        private DevExpress.XtraEditors.RadioGroup radioGroup9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
        private DevExpress.XtraEditors.CheckEdit checkEdit10;
        private DevExpress.XtraEditors.RadioGroup radioGroup10;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel16;
        private DevExpress.XtraEditors.CheckEdit checkEdit11;
        private DevExpress.XtraEditors.RadioGroup radioGroup11;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel17;
        private DevExpress.XtraEditors.CheckEdit checkEdit12;
        private DevExpress.XtraEditors.RadioGroup radioGroup12;
    }
}
