namespace Brivalin.Plugin.Quariro.Rk.RiskManager.Var
{
    partial class OverViewUI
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OverViewUI));
            this.m_treeList = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeVar = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeCVaR = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeNotionalCCY1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treePLPORTCCY = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.comReport = new DevExpress.XtraBars.BarEditItem();
            this.ComboBoxReport = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barStaticItem5 = new DevExpress.XtraBars.BarStaticItem();
            this.comGroup = new DevExpress.XtraBars.BarEditItem();
            this.ComboBoxGroup = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barStaticItem3 = new DevExpress.XtraBars.BarStaticItem();
            this.comsample = new DevExpress.XtraBars.BarEditItem();
            this.ComboBoxsample = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barStaticItem4 = new DevExpress.XtraBars.BarStaticItem();
            this.comHorzion = new DevExpress.XtraBars.BarEditItem();
            this.ComboBoxHorzion = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barStaticItem6 = new DevExpress.XtraBars.BarStaticItem();
            this.comConfidence = new DevExpress.XtraBars.BarEditItem();
            this.ComboBoxConfidence = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.btExport = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            ((System.ComponentModel.ISupportInitialize)(this.m_treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboBoxReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboBoxGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboBoxsample)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboBoxHorzion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboBoxConfidence)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // m_treeList
            // 
            resources.ApplyResources(this.m_treeList, "m_treeList");
            this.m_treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2,
            this.treeVar,
            this.treeCVaR,
            this.treeNotionalCCY1,
            this.treePLPORTCCY});
            this.m_treeList.EmptyTreeHtmlTemplate.Styles = resources.GetString("m_treeList.EmptyTreeHtmlTemplate.Styles");
            this.m_treeList.EmptyTreeHtmlTemplate.Template = resources.GetString("m_treeList.EmptyTreeHtmlTemplate.Template");
            this.m_treeList.Name = "m_treeList";
            this.m_treeList.NodeHtmlTemplate.Styles = resources.GetString("m_treeList.NodeHtmlTemplate.Styles");
            this.m_treeList.NodeHtmlTemplate.Template = resources.GetString("m_treeList.NodeHtmlTemplate.Template");
            this.m_treeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.m_treeList.OptionsSelection.MultiSelect = true;
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "ShortName";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.OptionsColumn.AllowMove = false;
            // 
            // treeListColumn2
            // 
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.FieldName = "Location";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowEdit = false;
            this.treeListColumn2.OptionsColumn.AllowMove = false;
            // 
            // treeVar
            // 
            resources.ApplyResources(this.treeVar, "treeVar");
            this.treeVar.AppearanceHeader.Options.UseTextOptions = true;
            this.treeVar.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeVar.FieldName = "Var";
            this.treeVar.Format.FormatString = "N2";
            this.treeVar.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeVar.Name = "treeVar";
            this.treeVar.OptionsColumn.AllowEdit = false;
            this.treeVar.OptionsColumn.AllowMove = false;
            // 
            // treeCVaR
            // 
            resources.ApplyResources(this.treeCVaR, "treeCVaR");
            this.treeCVaR.AppearanceHeader.Options.UseTextOptions = true;
            this.treeCVaR.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeCVaR.FieldName = "Cvar";
            this.treeCVaR.Format.FormatString = "N2";
            this.treeCVaR.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeCVaR.Name = "treeCVaR";
            this.treeCVaR.OptionsColumn.AllowEdit = false;
            this.treeCVaR.OptionsColumn.AllowMove = false;
            // 
            // treeNotionalCCY1
            // 
            resources.ApplyResources(this.treeNotionalCCY1, "treeNotionalCCY1");
            this.treeNotionalCCY1.AppearanceHeader.Options.UseTextOptions = true;
            this.treeNotionalCCY1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeNotionalCCY1.FieldName = "Notionalccy1";
            this.treeNotionalCCY1.Format.FormatString = "N2";
            this.treeNotionalCCY1.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeNotionalCCY1.Name = "treeNotionalCCY1";
            this.treeNotionalCCY1.OptionsColumn.AllowEdit = false;
            this.treeNotionalCCY1.OptionsColumn.AllowMove = false;
            this.treeNotionalCCY1.OptionsColumn.AllowSort = false;
            // 
            // treePLPORTCCY
            // 
            resources.ApplyResources(this.treePLPORTCCY, "treePLPORTCCY");
            this.treePLPORTCCY.AppearanceHeader.Options.UseTextOptions = true;
            this.treePLPORTCCY.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treePLPORTCCY.FieldName = "Plportccy";
            this.treePLPORTCCY.Format.FormatString = "N2";
            this.treePLPORTCCY.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treePLPORTCCY.Name = "treePLPORTCCY";
            this.treePLPORTCCY.OptionsColumn.AllowEdit = false;
            this.treePLPORTCCY.OptionsColumn.AllowMove = false;
            this.treePLPORTCCY.OptionsColumn.AllowSort = false;
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Controls.Add(this.m_treeList);
            this.panelControl1.Name = "panelControl1";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.standaloneBarDockControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelControl1, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // standaloneBarDockControl1
            // 
            resources.ApplyResources(this.standaloneBarDockControl1, "standaloneBarDockControl1");
            this.standaloneBarDockControl1.CausesValidation = false;
            this.standaloneBarDockControl1.Manager = this.barManager1;
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockControls.Add(this.standaloneBarDockControl1);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barStaticItem1,
            this.barEditItem1,
            this.barStaticItem2,
            this.comGroup,
            this.barStaticItem3,
            this.comsample,
            this.barStaticItem4,
            this.comHorzion,
            this.comConfidence,
            this.comReport,
            this.barStaticItem5,
            this.barStaticItem6,
            this.btExport});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 15;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1,
            this.ComboBoxGroup,
            this.ComboBoxsample,
            this.ComboBoxHorzion,
            this.ComboBoxConfidence,
            this.ComboBoxReport});
            // 
            // bar2
            // 
            resources.ApplyResources(this.bar2, "bar2");
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar2.FloatLocation = new System.Drawing.Point(221, 184);
            this.bar2.FloatSize = new System.Drawing.Size(99, 35);
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.barStaticItem1, false),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.comReport, false),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem5, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.comGroup),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem3, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.comsample),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.barStaticItem4, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.comHorzion, false),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem6),
            new DevExpress.XtraBars.LinkPersistInfo(this.comConfidence),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btExport, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.StandaloneBarDockControl = this.standaloneBarDockControl1;
            // 
            // barStaticItem1
            // 
            resources.ApplyResources(this.barStaticItem1, "barStaticItem1");
            this.barStaticItem1.Id = 0;
            this.barStaticItem1.ImageOptions.ImageIndex = ((int)(resources.GetObject("barStaticItem1.ImageOptions.ImageIndex")));
            this.barStaticItem1.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barStaticItem1.ImageOptions.LargeImageIndex")));
            this.barStaticItem1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barStaticItem1.ImageOptions.SvgImage")));
            this.barStaticItem1.Name = "barStaticItem1";
            // 
            // comReport
            // 
            resources.ApplyResources(this.comReport, "comReport");
            this.comReport.Edit = this.ComboBoxReport;
            this.comReport.Id = 10;
            this.comReport.ImageOptions.ImageIndex = ((int)(resources.GetObject("comReport.ImageOptions.ImageIndex")));
            this.comReport.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("comReport.ImageOptions.LargeImageIndex")));
            this.comReport.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("comReport.ImageOptions.SvgImage")));
            this.comReport.Name = "comReport";
            // 
            // ComboBoxReport
            // 
            resources.ApplyResources(this.ComboBoxReport, "ComboBoxReport");
            this.ComboBoxReport.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ComboBoxReport.Buttons"))))});
            this.ComboBoxReport.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.ComboBoxReport.Name = "ComboBoxReport";
            this.ComboBoxReport.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // barStaticItem5
            // 
            resources.ApplyResources(this.barStaticItem5, "barStaticItem5");
            this.barStaticItem5.Id = 12;
            this.barStaticItem5.ImageOptions.ImageIndex = ((int)(resources.GetObject("barStaticItem5.ImageOptions.ImageIndex")));
            this.barStaticItem5.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barStaticItem5.ImageOptions.LargeImageIndex")));
            this.barStaticItem5.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barStaticItem5.ImageOptions.SvgImage")));
            this.barStaticItem5.Name = "barStaticItem5";
            // 
            // comGroup
            // 
            resources.ApplyResources(this.comGroup, "comGroup");
            this.comGroup.Edit = this.ComboBoxGroup;
            this.comGroup.Id = 3;
            this.comGroup.ImageOptions.ImageIndex = ((int)(resources.GetObject("comGroup.ImageOptions.ImageIndex")));
            this.comGroup.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("comGroup.ImageOptions.LargeImageIndex")));
            this.comGroup.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("comGroup.ImageOptions.SvgImage")));
            this.comGroup.Name = "comGroup";
            // 
            // ComboBoxGroup
            // 
            resources.ApplyResources(this.ComboBoxGroup, "ComboBoxGroup");
            this.ComboBoxGroup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ComboBoxGroup.Buttons"))))});
            this.ComboBoxGroup.Name = "ComboBoxGroup";
            this.ComboBoxGroup.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // barStaticItem3
            // 
            resources.ApplyResources(this.barStaticItem3, "barStaticItem3");
            this.barStaticItem3.Id = 4;
            this.barStaticItem3.ImageOptions.ImageIndex = ((int)(resources.GetObject("barStaticItem3.ImageOptions.ImageIndex")));
            this.barStaticItem3.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barStaticItem3.ImageOptions.LargeImageIndex")));
            this.barStaticItem3.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barStaticItem3.ImageOptions.SvgImage")));
            this.barStaticItem3.Name = "barStaticItem3";
            // 
            // comsample
            // 
            resources.ApplyResources(this.comsample, "comsample");
            this.comsample.Edit = this.ComboBoxsample;
            this.comsample.Id = 5;
            this.comsample.ImageOptions.ImageIndex = ((int)(resources.GetObject("comsample.ImageOptions.ImageIndex")));
            this.comsample.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("comsample.ImageOptions.LargeImageIndex")));
            this.comsample.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("comsample.ImageOptions.SvgImage")));
            this.comsample.Name = "comsample";
            // 
            // ComboBoxsample
            // 
            resources.ApplyResources(this.ComboBoxsample, "ComboBoxsample");
            this.ComboBoxsample.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ComboBoxsample.Buttons"))))});
            this.ComboBoxsample.Name = "ComboBoxsample";
            this.ComboBoxsample.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // barStaticItem4
            // 
            resources.ApplyResources(this.barStaticItem4, "barStaticItem4");
            this.barStaticItem4.Id = 6;
            this.barStaticItem4.ImageOptions.ImageIndex = ((int)(resources.GetObject("barStaticItem4.ImageOptions.ImageIndex")));
            this.barStaticItem4.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barStaticItem4.ImageOptions.LargeImageIndex")));
            this.barStaticItem4.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barStaticItem4.ImageOptions.SvgImage")));
            this.barStaticItem4.Name = "barStaticItem4";
            // 
            // comHorzion
            // 
            resources.ApplyResources(this.comHorzion, "comHorzion");
            this.comHorzion.Edit = this.ComboBoxHorzion;
            this.comHorzion.Id = 7;
            this.comHorzion.ImageOptions.ImageIndex = ((int)(resources.GetObject("comHorzion.ImageOptions.ImageIndex")));
            this.comHorzion.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("comHorzion.ImageOptions.LargeImageIndex")));
            this.comHorzion.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("comHorzion.ImageOptions.SvgImage")));
            this.comHorzion.Name = "comHorzion";
            // 
            // ComboBoxHorzion
            // 
            resources.ApplyResources(this.ComboBoxHorzion, "ComboBoxHorzion");
            this.ComboBoxHorzion.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ComboBoxHorzion.Buttons"))))});
            this.ComboBoxHorzion.Name = "ComboBoxHorzion";
            // 
            // barStaticItem6
            // 
            resources.ApplyResources(this.barStaticItem6, "barStaticItem6");
            this.barStaticItem6.Id = 13;
            this.barStaticItem6.ImageOptions.ImageIndex = ((int)(resources.GetObject("barStaticItem6.ImageOptions.ImageIndex")));
            this.barStaticItem6.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barStaticItem6.ImageOptions.LargeImageIndex")));
            this.barStaticItem6.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barStaticItem6.ImageOptions.SvgImage")));
            this.barStaticItem6.Name = "barStaticItem6";
            // 
            // comConfidence
            // 
            resources.ApplyResources(this.comConfidence, "comConfidence");
            this.comConfidence.Edit = this.ComboBoxConfidence;
            this.comConfidence.Id = 9;
            this.comConfidence.ImageOptions.ImageIndex = ((int)(resources.GetObject("comConfidence.ImageOptions.ImageIndex")));
            this.comConfidence.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("comConfidence.ImageOptions.LargeImageIndex")));
            this.comConfidence.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("comConfidence.ImageOptions.SvgImage")));
            this.comConfidence.Name = "comConfidence";
            // 
            // ComboBoxConfidence
            // 
            resources.ApplyResources(this.ComboBoxConfidence, "ComboBoxConfidence");
            this.ComboBoxConfidence.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ComboBoxConfidence.Buttons"))))});
            this.ComboBoxConfidence.Name = "ComboBoxConfidence";
            this.ComboBoxConfidence.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // btExport
            // 
            resources.ApplyResources(this.btExport, "btExport");
            this.btExport.Id = 14;
            this.btExport.ImageOptions.ImageIndex = ((int)(resources.GetObject("btExport.ImageOptions.ImageIndex")));
            this.btExport.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("btExport.ImageOptions.LargeImageIndex")));
            this.btExport.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btExport.ImageOptions.SvgImage")));
            this.btExport.Name = "btExport";
            this.btExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btExport_ItemClick);
            // 
            // barDockControlTop
            // 
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Manager = this.barManager1;
            // 
            // barDockControlBottom
            // 
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Manager = this.barManager1;
            // 
            // barDockControlLeft
            // 
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Manager = this.barManager1;
            // 
            // barDockControlRight
            // 
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Manager = this.barManager1;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "导出.png");
            // 
            // barEditItem1
            // 
            resources.ApplyResources(this.barEditItem1, "barEditItem1");
            this.barEditItem1.Edit = this.repositoryItemComboBox1;
            this.barEditItem1.Id = 1;
            this.barEditItem1.ImageOptions.ImageIndex = ((int)(resources.GetObject("barEditItem1.ImageOptions.ImageIndex")));
            this.barEditItem1.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barEditItem1.ImageOptions.LargeImageIndex")));
            this.barEditItem1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barEditItem1.ImageOptions.SvgImage")));
            this.barEditItem1.Name = "barEditItem1";
            // 
            // repositoryItemComboBox1
            // 
            resources.ApplyResources(this.repositoryItemComboBox1, "repositoryItemComboBox1");
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox1.Buttons"))))});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // barStaticItem2
            // 
            resources.ApplyResources(this.barStaticItem2, "barStaticItem2");
            this.barStaticItem2.Id = 2;
            this.barStaticItem2.ImageOptions.ImageIndex = ((int)(resources.GetObject("barStaticItem2.ImageOptions.ImageIndex")));
            this.barStaticItem2.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barStaticItem2.ImageOptions.LargeImageIndex")));
            this.barStaticItem2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barStaticItem2.ImageOptions.SvgImage")));
            this.barStaticItem2.Name = "barStaticItem2";
            // 
            // OverViewUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "OverViewUI";
            ((System.ComponentModel.ISupportInitialize)(this.m_treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboBoxReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboBoxGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboBoxsample)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboBoxHorzion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboBoxConfidence)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraTreeList.TreeList m_treeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeVar;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeCVaR;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarEditItem comGroup;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ComboBoxGroup;
        private DevExpress.XtraBars.BarStaticItem barStaticItem3;
        private DevExpress.XtraBars.BarEditItem comsample;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ComboBoxsample;
        private DevExpress.XtraBars.BarStaticItem barStaticItem4;
        private DevExpress.XtraBars.BarEditItem comHorzion;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ComboBoxHorzion;
        private DevExpress.XtraBars.BarEditItem comConfidence;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ComboBoxConfidence;
        private DevExpress.XtraBars.BarEditItem comReport;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ComboBoxReport;
        private DevExpress.XtraBars.BarStaticItem barStaticItem5;
        private DevExpress.XtraBars.BarStaticItem barStaticItem6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraBars.BarButtonItem btExport;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeNotionalCCY1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treePLPORTCCY;
        private DevExpress.Utils.ImageCollection imageCollection1;
    }
}
