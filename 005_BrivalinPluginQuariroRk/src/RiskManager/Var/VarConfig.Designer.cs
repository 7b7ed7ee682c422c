namespace Brivalin.Plugin.Quariro.Rk.RiskManager.Var
{
    partial class VarConfig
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VarConfig));
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit4 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit3 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.cbFXSport = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbFXSwap = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbIR = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbFXVol = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.ckPortfolio2 = new DevExpress.XtraEditors.CheckEdit();
            this.ckPair2 = new DevExpress.XtraEditors.CheckEdit();
            this.ckTypeofIns2 = new DevExpress.XtraEditors.CheckEdit();
            this.ckCounterparty2 = new DevExpress.XtraEditors.CheckEdit();
            this.ckStrategies2 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.ckCountry2 = new DevExpress.XtraEditors.CheckEdit();
            this.ckArea2 = new DevExpress.XtraEditors.CheckEdit();
            this.ckCountryArea = new DevExpress.XtraEditors.CheckEdit();
            this.comReportCcy = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbReportCur = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.cbSysBatch = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.cbStartTime = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupControl6 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.comMethodology = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.txlevel1 = new DevExpress.XtraEditors.SpinEdit();
            this.txlevel2 = new DevExpress.XtraEditors.SpinEdit();
            this.txlevel3 = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.txlevel4 = new DevExpress.XtraEditors.SpinEdit();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.dxErrorProvider2 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.dxErrorProvider3 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.dxErrorProvider4 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.dxErrorProvider5 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbFXSport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFXSwap.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFXVol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckPortfolio2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckPair2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckTypeofIns2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckCounterparty2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckStrategies2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckCountry2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckArea2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckCountryArea.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comReportCcy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbReportCur.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbSysBatch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStartTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).BeginInit();
            this.groupControl6.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comMethodology.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txlevel1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txlevel2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txlevel3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txlevel4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider5)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1,
            this.barButtonItem2});
            this.barManager1.MaxItemId = 2;
            // 
            // bar1
            // 
            this.bar1.BarName = "Custom 3";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItem2, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // barButtonItem2
            // 
            resources.ApplyResources(this.barButtonItem2, "barButtonItem2");
            this.barButtonItem2.Id = 1;
            this.barButtonItem2.ImageOptions.ImageIndex = ((int)(resources.GetObject("barButtonItem2.ImageOptions.ImageIndex")));
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.barManager1;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.barManager1;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.barManager1;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.barManager1;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "保存.png");
            // 
            // barButtonItem1
            // 
            resources.ApplyResources(this.barButtonItem1, "barButtonItem1");
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.ImageOptions.ImageIndex = ((int)(resources.GetObject("barButtonItem1.ImageOptions.ImageIndex")));
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.groupControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupControl2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupControl3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.groupControl4, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.groupControl6, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl18, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.checkEdit1, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.checkEdit4, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.checkEdit3, 5, 1);
            this.tableLayoutPanel2.Controls.Add(this.checkEdit2, 3, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl18
            // 
            resources.ApplyResources(this.labelControl18, "labelControl18");
            this.labelControl18.Name = "labelControl18";
            // 
            // checkEdit1
            // 
            resources.ApplyResources(this.checkEdit1, "checkEdit1");
            this.checkEdit1.MenuManager = this.barManager1;
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
            this.checkEdit1.Properties.ReadOnly = true;
            // 
            // checkEdit4
            // 
            resources.ApplyResources(this.checkEdit4, "checkEdit4");
            this.checkEdit4.MenuManager = this.barManager1;
            this.checkEdit4.Name = "checkEdit4";
            this.checkEdit4.Properties.Caption = resources.GetString("checkEdit4.Properties.Caption");
            this.checkEdit4.Properties.ReadOnly = true;
            // 
            // checkEdit3
            // 
            resources.ApplyResources(this.checkEdit3, "checkEdit3");
            this.checkEdit3.MenuManager = this.barManager1;
            this.checkEdit3.Name = "checkEdit3";
            this.checkEdit3.Properties.Caption = resources.GetString("checkEdit3.Properties.Caption");
            this.checkEdit3.Properties.ReadOnly = true;
            // 
            // checkEdit2
            // 
            resources.ApplyResources(this.checkEdit2, "checkEdit2");
            this.checkEdit2.MenuManager = this.barManager1;
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Properties.Caption = resources.GetString("checkEdit2.Properties.Caption");
            this.checkEdit2.Properties.ReadOnly = true;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Name = "groupControl2";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.labelControl4, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelControl5, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelControl6, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelControl7, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.labelControl8, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.cbFXSport, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.cbFXSwap, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.cbIR, 2, 2);
            this.tableLayoutPanel3.Controls.Add(this.cbFXVol, 2, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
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
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // cbFXSport
            // 
            resources.ApplyResources(this.cbFXSport, "cbFXSport");
            this.cbFXSport.Name = "cbFXSport";
            this.cbFXSport.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbFXSport.Properties.Buttons"))))});
            this.cbFXSport.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // cbFXSwap
            // 
            resources.ApplyResources(this.cbFXSwap, "cbFXSwap");
            this.cbFXSwap.Name = "cbFXSwap";
            this.cbFXSwap.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbFXSwap.Properties.Buttons"))))});
            this.cbFXSwap.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // cbIR
            // 
            resources.ApplyResources(this.cbIR, "cbIR");
            this.cbIR.Name = "cbIR";
            this.cbIR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbIR.Properties.Buttons"))))});
            this.cbIR.Properties.Items.AddRange(new object[] {
            resources.GetString("cbIR.Properties.Items")});
            this.cbIR.Properties.ReadOnly = true;
            // 
            // cbFXVol
            // 
            resources.ApplyResources(this.cbFXVol, "cbFXVol");
            this.cbFXVol.Name = "cbFXVol";
            this.cbFXVol.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbFXVol.Properties.Buttons"))))});
            this.cbFXVol.Properties.Items.AddRange(new object[] {
            resources.GetString("cbFXVol.Properties.Items")});
            this.cbFXVol.Properties.ReadOnly = true;
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(this.groupControl3, "groupControl3");
            this.groupControl3.Name = "groupControl3";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.labelControl13, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.ckPortfolio2, 2, 2);
            this.tableLayoutPanel4.Controls.Add(this.ckPair2, 3, 2);
            this.tableLayoutPanel4.Controls.Add(this.ckTypeofIns2, 4, 2);
            this.tableLayoutPanel4.Controls.Add(this.ckCounterparty2, 2, 3);
            this.tableLayoutPanel4.Controls.Add(this.ckStrategies2, 3, 3);
            this.tableLayoutPanel4.Controls.Add(this.labelControl14, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.labelControl11, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.ckCountry2, 2, 4);
            this.tableLayoutPanel4.Controls.Add(this.ckArea2, 3, 4);
            this.tableLayoutPanel4.Controls.Add(this.ckCountryArea, 4, 4);
            this.tableLayoutPanel4.Controls.Add(this.comReportCcy, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.cbReportCur, 2, 1);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // labelControl13
            // 
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            // 
            // ckPortfolio2
            // 
            resources.ApplyResources(this.ckPortfolio2, "ckPortfolio2");
            this.ckPortfolio2.Name = "ckPortfolio2";
            this.ckPortfolio2.Properties.Caption = resources.GetString("ckPortfolio2.Properties.Caption");
            this.ckPortfolio2.CheckedChanged += new System.EventHandler(this.ckPortfolio2_CheckedChanged);
            // 
            // ckPair2
            // 
            resources.ApplyResources(this.ckPair2, "ckPair2");
            this.ckPair2.Name = "ckPair2";
            this.ckPair2.Properties.Caption = resources.GetString("ckPair2.Properties.Caption");
            this.ckPair2.CheckedChanged += new System.EventHandler(this.ckPortfolio2_CheckedChanged);
            // 
            // ckTypeofIns2
            // 
            resources.ApplyResources(this.ckTypeofIns2, "ckTypeofIns2");
            this.ckTypeofIns2.Name = "ckTypeofIns2";
            this.ckTypeofIns2.Properties.Caption = resources.GetString("ckTypeofIns2.Properties.Caption");
            this.ckTypeofIns2.CheckedChanged += new System.EventHandler(this.ckPortfolio2_CheckedChanged);
            // 
            // ckCounterparty2
            // 
            resources.ApplyResources(this.ckCounterparty2, "ckCounterparty2");
            this.ckCounterparty2.Name = "ckCounterparty2";
            this.ckCounterparty2.Properties.Caption = resources.GetString("ckCounterparty2.Properties.Caption");
            this.ckCounterparty2.CheckedChanged += new System.EventHandler(this.ckPortfolio2_CheckedChanged);
            // 
            // ckStrategies2
            // 
            resources.ApplyResources(this.ckStrategies2, "ckStrategies2");
            this.ckStrategies2.Name = "ckStrategies2";
            this.ckStrategies2.Properties.Caption = resources.GetString("ckStrategies2.Properties.Caption");
            this.ckStrategies2.CheckedChanged += new System.EventHandler(this.ckPortfolio2_CheckedChanged);
            // 
            // labelControl14
            // 
            resources.ApplyResources(this.labelControl14, "labelControl14");
            this.labelControl14.Name = "labelControl14";
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // ckCountry2
            // 
            resources.ApplyResources(this.ckCountry2, "ckCountry2");
            this.ckCountry2.Name = "ckCountry2";
            this.ckCountry2.Properties.Caption = resources.GetString("ckCountry2.Properties.Caption");
            this.ckCountry2.CheckedChanged += new System.EventHandler(this.ckPortfolio2_CheckedChanged);
            // 
            // ckArea2
            // 
            resources.ApplyResources(this.ckArea2, "ckArea2");
            this.ckArea2.Name = "ckArea2";
            this.ckArea2.Properties.Caption = resources.GetString("ckArea2.Properties.Caption");
            this.ckArea2.CheckedChanged += new System.EventHandler(this.ckPortfolio2_CheckedChanged);
            // 
            // ckCountryArea
            // 
            resources.ApplyResources(this.ckCountryArea, "ckCountryArea");
            this.ckCountryArea.Name = "ckCountryArea";
            this.ckCountryArea.Properties.Caption = resources.GetString("ckCountryArea.Properties.Caption");
            this.ckCountryArea.CheckedChanged += new System.EventHandler(this.ckPortfolio2_CheckedChanged);
            // 
            // comReportCcy
            // 
            resources.ApplyResources(this.comReportCcy, "comReportCcy");
            this.tableLayoutPanel4.SetColumnSpan(this.comReportCcy, 2);
            this.comReportCcy.Name = "comReportCcy";
            this.comReportCcy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comReportCcy.Properties.Buttons"))))});
            this.comReportCcy.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // cbReportCur
            // 
            resources.ApplyResources(this.cbReportCur, "cbReportCur");
            this.tableLayoutPanel4.SetColumnSpan(this.cbReportCur, 2);
            this.cbReportCur.Name = "cbReportCur";
            this.cbReportCur.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbReportCur.Properties.Buttons"))))});
            this.cbReportCur.Properties.Items.AddRange(new object[] {
            resources.GetString("cbReportCur.Properties.Items"),
            resources.GetString("cbReportCur.Properties.Items1")});
            this.cbReportCur.Properties.ReadOnly = true;
            this.cbReportCur.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.tableLayoutPanel5);
            resources.ApplyResources(this.groupControl4, "groupControl4");
            this.groupControl4.Name = "groupControl4";
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.labelControl9, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.cbSysBatch, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.labelControl10, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.cbStartTime, 2, 1);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // cbSysBatch
            // 
            this.tableLayoutPanel5.SetColumnSpan(this.cbSysBatch, 2);
            resources.ApplyResources(this.cbSysBatch, "cbSysBatch");
            this.cbSysBatch.Name = "cbSysBatch";
            this.cbSysBatch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbSysBatch.Properties.Buttons"))))});
            this.cbSysBatch.Properties.Items.AddRange(new object[] {
            resources.GetString("cbSysBatch.Properties.Items"),
            resources.GetString("cbSysBatch.Properties.Items1"),
            resources.GetString("cbSysBatch.Properties.Items2")});
            this.cbSysBatch.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // cbStartTime
            // 
            resources.ApplyResources(this.cbStartTime, "cbStartTime");
            this.cbStartTime.Name = "cbStartTime";
            this.cbStartTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbStartTime.Properties.Buttons"))))});
            this.cbStartTime.Properties.Items.AddRange(new object[] {
            resources.GetString("cbStartTime.Properties.Items")});
            this.cbStartTime.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // groupControl6
            // 
            this.groupControl6.Controls.Add(this.tableLayoutPanel7);
            resources.ApplyResources(this.groupControl6, "groupControl6");
            this.groupControl6.Name = "groupControl6";
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.labelControl17, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.labelControl19, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.labelControl20, 0, 2);
            this.tableLayoutPanel7.Controls.Add(this.comMethodology, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.checkBox1, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.checkBox2, 3, 1);
            this.tableLayoutPanel7.Controls.Add(this.checkBox3, 5, 1);
            this.tableLayoutPanel7.Controls.Add(this.checkBox4, 7, 1);
            this.tableLayoutPanel7.Controls.Add(this.txlevel1, 1, 2);
            this.tableLayoutPanel7.Controls.Add(this.txlevel2, 3, 2);
            this.tableLayoutPanel7.Controls.Add(this.txlevel3, 5, 2);
            this.tableLayoutPanel7.Controls.Add(this.labelControl21, 4, 2);
            this.tableLayoutPanel7.Controls.Add(this.labelControl22, 2, 2);
            this.tableLayoutPanel7.Controls.Add(this.labelControl23, 6, 2);
            this.tableLayoutPanel7.Controls.Add(this.labelControl24, 8, 2);
            this.tableLayoutPanel7.Controls.Add(this.txlevel4, 7, 2);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // labelControl17
            // 
            resources.ApplyResources(this.labelControl17, "labelControl17");
            this.labelControl17.Name = "labelControl17";
            // 
            // labelControl19
            // 
            resources.ApplyResources(this.labelControl19, "labelControl19");
            this.labelControl19.Name = "labelControl19";
            // 
            // labelControl20
            // 
            resources.ApplyResources(this.labelControl20, "labelControl20");
            this.labelControl20.Name = "labelControl20";
            // 
            // comMethodology
            // 
            resources.ApplyResources(this.comMethodology, "comMethodology");
            this.tableLayoutPanel7.SetColumnSpan(this.comMethodology, 5);
            this.comMethodology.Name = "comMethodology";
            this.comMethodology.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comMethodology.Properties.Buttons"))))});
            this.comMethodology.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBox2
            // 
            resources.ApplyResources(this.checkBox2, "checkBox2");
            this.checkBox2.Checked = true;
            this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBox3
            // 
            resources.ApplyResources(this.checkBox3, "checkBox3");
            this.checkBox3.Checked = true;
            this.checkBox3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBox4
            // 
            resources.ApplyResources(this.checkBox4, "checkBox4");
            this.checkBox4.Checked = true;
            this.checkBox4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // txlevel1
            // 
            resources.ApplyResources(this.txlevel1, "txlevel1");
            this.txlevel1.MenuManager = this.barManager1;
            this.txlevel1.Name = "txlevel1";
            this.txlevel1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txlevel1.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.txlevel1.Properties.Mask.EditMask = resources.GetString("txlevel1.Properties.Mask.EditMask");
            this.txlevel1.Properties.MaxValue = new decimal(new int[] {
            268435455,
            1042612833,
            542101086,
            0});
            this.txlevel1.EditValueChanged += new System.EventHandler(this.txlevel1_EditValueChanged);
            this.txlevel1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txlevel4_EditValueChanging);
            // 
            // txlevel2
            // 
            resources.ApplyResources(this.txlevel2, "txlevel2");
            this.txlevel2.Name = "txlevel2";
            this.txlevel2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txlevel2.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.txlevel2.Properties.Mask.EditMask = resources.GetString("txlevel2.Properties.Mask.EditMask");
            this.txlevel2.Properties.MaxValue = new decimal(new int[] {
            268435455,
            1042612833,
            542101086,
            0});
            this.txlevel2.EditValueChanged += new System.EventHandler(this.txlevel1_EditValueChanged);
            this.txlevel2.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txlevel4_EditValueChanging);
            // 
            // txlevel3
            // 
            resources.ApplyResources(this.txlevel3, "txlevel3");
            this.txlevel3.Name = "txlevel3";
            this.txlevel3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txlevel3.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.txlevel3.Properties.Mask.EditMask = resources.GetString("txlevel3.Properties.Mask.EditMask");
            this.txlevel3.Properties.MaxValue = new decimal(new int[] {
            268435455,
            1042612833,
            542101086,
            0});
            this.txlevel3.EditValueChanged += new System.EventHandler(this.txlevel1_EditValueChanged);
            this.txlevel3.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txlevel4_EditValueChanging);
            // 
            // labelControl21
            // 
            resources.ApplyResources(this.labelControl21, "labelControl21");
            this.labelControl21.Name = "labelControl21";
            // 
            // labelControl22
            // 
            resources.ApplyResources(this.labelControl22, "labelControl22");
            this.labelControl22.Name = "labelControl22";
            // 
            // labelControl23
            // 
            resources.ApplyResources(this.labelControl23, "labelControl23");
            this.labelControl23.Name = "labelControl23";
            // 
            // labelControl24
            // 
            resources.ApplyResources(this.labelControl24, "labelControl24");
            this.labelControl24.Name = "labelControl24";
            // 
            // txlevel4
            // 
            resources.ApplyResources(this.txlevel4, "txlevel4");
            this.txlevel4.Name = "txlevel4";
            this.txlevel4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txlevel4.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.txlevel4.Properties.Mask.EditMask = resources.GetString("txlevel4.Properties.Mask.EditMask");
            this.txlevel4.Properties.MaxValue = new decimal(new int[] {
            268435455,
            1042612833,
            542101086,
            0});
            this.txlevel4.EditValueChanged += new System.EventHandler(this.txlevel1_EditValueChanged);
            this.txlevel4.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txlevel4_EditValueChanging);
            // 
            // groupControl5
            // 
            resources.ApplyResources(this.groupControl5, "groupControl5");
            this.groupControl5.Name = "groupControl5";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.labelControl2, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.labelControl3, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.labelControl12, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.labelControl15, 1, 2);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl12
            // 
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Name = "labelControl12";
            // 
            // labelControl15
            // 
            resources.ApplyResources(this.labelControl15, "labelControl15");
            this.labelControl15.Name = "labelControl15";
            // 
            // labelControl16
            // 
            resources.ApplyResources(this.labelControl16, "labelControl16");
            this.labelControl16.Name = "labelControl16";
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // dxErrorProvider2
            // 
            this.dxErrorProvider2.ContainerControl = this;
            // 
            // dxErrorProvider3
            // 
            this.dxErrorProvider3.ContainerControl = this;
            // 
            // dxErrorProvider4
            // 
            this.dxErrorProvider4.ContainerControl = this;
            // 
            // dxErrorProvider5
            // 
            this.dxErrorProvider5.ContainerControl = this;
            // 
            // VarConfig
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "VarConfig";
            this.Load += new System.EventHandler(this.PositionConfig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbFXSport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFXSwap.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFXVol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckPortfolio2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckPair2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckTypeofIns2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckCounterparty2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckStrategies2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckCountry2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckArea2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckCountryArea.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comReportCcy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbReportCur.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbSysBatch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStartTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).EndInit();
            this.groupControl6.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comMethodology.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txlevel1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txlevel2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txlevel3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txlevel4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider5)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.ComboBoxEdit cbFXSport;
        private DevExpress.XtraEditors.ComboBoxEdit cbFXSwap;
        private DevExpress.XtraEditors.ComboBoxEdit cbIR;
        private DevExpress.XtraEditors.ComboBoxEdit cbFXVol;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.ComboBoxEdit cbReportCur;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.ComboBoxEdit comReportCcy;
        private DevExpress.XtraEditors.CheckEdit ckPortfolio2;
        private DevExpress.XtraEditors.CheckEdit ckPair2;
        private DevExpress.XtraEditors.CheckEdit ckTypeofIns2;
        private DevExpress.XtraEditors.CheckEdit ckCounterparty2;
        private DevExpress.XtraEditors.CheckEdit ckStrategies2;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.ComboBoxEdit cbSysBatch;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.ComboBoxEdit cbStartTime;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit4;
        private DevExpress.XtraEditors.CheckEdit checkEdit3;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.ComboBoxEdit comMethodology;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private DevExpress.XtraEditors.CheckEdit ckCountry2;
        private DevExpress.XtraEditors.CheckEdit ckArea2;
        private DevExpress.XtraEditors.CheckEdit ckCountryArea;
        private System.Windows.Forms.CheckBox checkBox4;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider2;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider3;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider4;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider5;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraEditors.SpinEdit txlevel1;
        private DevExpress.XtraEditors.SpinEdit txlevel2;
        private DevExpress.XtraEditors.SpinEdit txlevel3;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.SpinEdit txlevel4;
    }
}
