namespace Brivalin.Quariro.Plugin.Blender.SetUp.Group.BaseRateDefinition
{
    partial class SpotControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpotControl));
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.btSave = new DevExpress.XtraBars.BarButtonItem();
            this.btReset = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.tblyStal = new System.Windows.Forms.TableLayoutPanel();
            this.lbTime = new DevExpress.XtraEditors.LabelControl();
            this.tEMaxTime = new DevExpress.XtraEditors.TimeEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.tEStaleTime = new DevExpress.XtraEditors.TimeEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.tblyThroottl = new System.Windows.Forms.TableLayoutPanel();
            this.lbChange = new DevExpress.XtraEditors.LabelControl();
            this.lbMovement = new DevExpress.XtraEditors.LabelControl();
            this.lbInterval = new DevExpress.XtraEditors.LabelControl();
            this.spTrigger = new DevExpress.XtraEditors.SpinEdit();
            this.spMin = new DevExpress.XtraEditors.SpinEdit();
            this.tEMove = new DevExpress.XtraEditors.TimeEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.tblyRate = new System.Windows.Forms.TableLayoutPanel();
            this.lbRound = new DevExpress.XtraEditors.LabelControl();
            this.cbRound = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tblySpread = new System.Windows.Forms.TableLayoutPanel();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.cbSkew = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbSkew = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbBidAsk = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ckMultired = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lbMultired = new DevExpress.XtraEditors.LabelControl();
            this.lbNormal = new DevExpress.XtraEditors.LabelControl();
            this.lbAsk1 = new DevExpress.XtraEditors.LabelControl();
            this.lbVolatle = new DevExpress.XtraEditors.LabelControl();
            this.spBid1 = new DevExpress.XtraEditors.SpinEdit();
            this.lbHigh = new DevExpress.XtraEditors.LabelControl();
            this.lbAsk2 = new DevExpress.XtraEditors.LabelControl();
            this.lbAsk3 = new DevExpress.XtraEditors.LabelControl();
            this.spBid2 = new DevExpress.XtraEditors.SpinEdit();
            this.spBid3 = new DevExpress.XtraEditors.SpinEdit();
            this.spAsk1 = new DevExpress.XtraEditors.SpinEdit();
            this.spAsk2 = new DevExpress.XtraEditors.SpinEdit();
            this.spAsk3 = new DevExpress.XtraEditors.SpinEdit();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ccbBidAsk = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.cspBid1 = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.cspBid2 = new DevExpress.XtraEditors.SpinEdit();
            this.cspBid3 = new DevExpress.XtraEditors.SpinEdit();
            this.cspAsk1 = new DevExpress.XtraEditors.SpinEdit();
            this.cspAsk2 = new DevExpress.XtraEditors.SpinEdit();
            this.cspAsk3 = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.cspBid4 = new DevExpress.XtraEditors.SpinEdit();
            this.cspAsk4 = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit3 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit4 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit5 = new DevExpress.XtraEditors.CheckEdit();
            this.tblySpot = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.gBStaling = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.gBThrottl = new DevExpress.XtraEditors.GroupControl();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.tblyStal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tEMaxTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tEStaleTime.Properties)).BeginInit();
            this.tblyThroottl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spTrigger.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tEMove.Properties)).BeginInit();
            this.tblyRate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbRound.Properties)).BeginInit();
            this.tblySpread.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbSkew.Properties)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBidAsk.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckMultired.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spBid1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spBid2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spBid3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spAsk1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spAsk2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spAsk3.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccbBidAsk.Properties)).BeginInit();
            this.tableLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cspBid1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cspBid2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cspBid3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cspAsk1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cspAsk2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cspAsk3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cspBid4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cspAsk4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit5.Properties)).BeginInit();
            this.tblySpot.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gBStaling)).BeginInit();
            this.gBStaling.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gBThrottl)).BeginInit();
            this.gBThrottl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.tableLayoutPanel6.SuspendLayout();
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
            this.btSave,
            this.btReset});
            this.barManager1.MaxItemId = 2;
            // 
            // bar2
            // 
            resources.ApplyResources(this.bar2, "bar2");
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btSave, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btReset, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DisableClose = true;
            this.bar2.OptionsBar.DisableCustomization = true;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            // 
            // btSave
            // 
            resources.ApplyResources(this.btSave, "btSave");
            this.btSave.Id = 0;
            this.btSave.ImageOptions.ImageIndex = ((int)(resources.GetObject("btSave.ImageOptions.ImageIndex")));
            this.btSave.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("btSave.ImageOptions.LargeImageIndex")));
            this.btSave.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btSave.ImageOptions.SvgImage")));
            this.btSave.Name = "btSave";
            this.btSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btSave_ItemClick);
            // 
            // btReset
            // 
            resources.ApplyResources(this.btReset, "btReset");
            this.btReset.Id = 1;
            this.btReset.ImageOptions.ImageIndex = ((int)(resources.GetObject("btReset.ImageOptions.ImageIndex")));
            this.btReset.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("btReset.ImageOptions.LargeImageIndex")));
            this.btReset.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btReset.ImageOptions.SvgImage")));
            this.btReset.Name = "btReset";
            this.btReset.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btReset_ItemClick);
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
            this.imageCollection1.Images.SetKeyName(0, "save.png");
            this.imageCollection1.Images.SetKeyName(1, "reset.png");
            // 
            // tblyStal
            // 
            resources.ApplyResources(this.tblyStal, "tblyStal");
            this.tblyStal.Controls.Add(this.lbTime, 0, 1);
            this.tblyStal.Controls.Add(this.tEMaxTime, 1, 1);
            this.tblyStal.Controls.Add(this.labelControl2, 1, 2);
            this.tblyStal.Controls.Add(this.labelControl4, 0, 3);
            this.tblyStal.Controls.Add(this.tEStaleTime, 1, 3);
            this.tblyStal.Controls.Add(this.labelControl5, 1, 4);
            this.tblyStal.Name = "tblyStal";
            // 
            // lbTime
            // 
            resources.ApplyResources(this.lbTime, "lbTime");
            this.lbTime.Name = "lbTime";
            // 
            // tEMaxTime
            // 
            resources.ApplyResources(this.tEMaxTime, "tEMaxTime");
            this.tEMaxTime.Name = "tEMaxTime";
            this.tEMaxTime.Properties.Appearance.Options.UseTextOptions = true;
            this.tEMaxTime.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tEMaxTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tEMaxTime.Properties.Mask.EditMask = resources.GetString("tEMaxTime.Properties.Mask.EditMask");
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // tEStaleTime
            // 
            resources.ApplyResources(this.tEStaleTime, "tEStaleTime");
            this.tEStaleTime.Name = "tEStaleTime";
            this.tEStaleTime.Properties.Appearance.Options.UseTextOptions = true;
            this.tEStaleTime.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tEStaleTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tEStaleTime.Properties.Mask.EditMask = resources.GetString("tEStaleTime.Properties.Mask.EditMask");
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // tblyThroottl
            // 
            resources.ApplyResources(this.tblyThroottl, "tblyThroottl");
            this.tblyThroottl.Controls.Add(this.lbChange, 0, 1);
            this.tblyThroottl.Controls.Add(this.lbMovement, 0, 2);
            this.tblyThroottl.Controls.Add(this.lbInterval, 0, 4);
            this.tblyThroottl.Controls.Add(this.spTrigger, 1, 1);
            this.tblyThroottl.Controls.Add(this.spMin, 1, 4);
            this.tblyThroottl.Controls.Add(this.tEMove, 1, 2);
            this.tblyThroottl.Controls.Add(this.labelControl3, 1, 3);
            this.tblyThroottl.Name = "tblyThroottl";
            // 
            // lbChange
            // 
            resources.ApplyResources(this.lbChange, "lbChange");
            this.lbChange.Name = "lbChange";
            // 
            // lbMovement
            // 
            resources.ApplyResources(this.lbMovement, "lbMovement");
            this.lbMovement.Name = "lbMovement";
            // 
            // lbInterval
            // 
            resources.ApplyResources(this.lbInterval, "lbInterval");
            this.lbInterval.Name = "lbInterval";
            // 
            // spTrigger
            // 
            resources.ApplyResources(this.spTrigger, "spTrigger");
            this.spTrigger.Name = "spTrigger";
            this.spTrigger.Properties.Appearance.Options.UseTextOptions = true;
            this.spTrigger.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.spTrigger.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spTrigger.Properties.Mask.EditMask = resources.GetString("spTrigger.Properties.Mask.EditMask");
            this.spTrigger.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spTrigger.Properties.Mask.MaskType")));
            this.spTrigger.Properties.MaxLength = 10;
            this.spTrigger.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.SpinEdit2_EditValueChanging);
            // 
            // spMin
            // 
            resources.ApplyResources(this.spMin, "spMin");
            this.spMin.Name = "spMin";
            this.spMin.Properties.Appearance.Options.UseTextOptions = true;
            this.spMin.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.spMin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spMin.Properties.Mask.EditMask = resources.GetString("spMin.Properties.Mask.EditMask");
            this.spMin.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spMin.Properties.Mask.MaskType")));
            this.spMin.Properties.MaxLength = 10;
            this.spMin.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.SpinEdit2_EditValueChanging);
            // 
            // tEMove
            // 
            resources.ApplyResources(this.tEMove, "tEMove");
            this.tEMove.Name = "tEMove";
            this.tEMove.Properties.Appearance.Options.UseTextOptions = true;
            this.tEMove.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tEMove.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tEMove.Properties.Mask.EditMask = resources.GetString("tEMove.Properties.Mask.EditMask");
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // tblyRate
            // 
            resources.ApplyResources(this.tblyRate, "tblyRate");
            this.tblyRate.Controls.Add(this.lbRound, 0, 1);
            this.tblyRate.Controls.Add(this.cbRound, 1, 1);
            this.tblyRate.Name = "tblyRate";
            // 
            // lbRound
            // 
            resources.ApplyResources(this.lbRound, "lbRound");
            this.lbRound.Name = "lbRound";
            // 
            // cbRound
            // 
            resources.ApplyResources(this.cbRound, "cbRound");
            this.cbRound.Name = "cbRound";
            this.cbRound.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbRound.Properties.Buttons"))))});
            this.cbRound.Properties.Items.AddRange(new object[] {
            resources.GetString("cbRound.Properties.Items"),
            resources.GetString("cbRound.Properties.Items1"),
            resources.GetString("cbRound.Properties.Items2")});
            this.cbRound.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // tblySpread
            // 
            resources.ApplyResources(this.tblySpread, "tblySpread");
            this.tblySpread.Controls.Add(this.xtraTabControl1, 0, 2);
            this.tblySpread.Name = "tblySpread";
            // 
            // xtraTabControl1
            // 
            resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            this.xtraTabPage1.Controls.Add(this.tableLayoutPanel5);
            this.xtraTabPage1.Name = "xtraTabPage1";
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel2.Controls.Add(this.cbSkew, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lbSkew, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // cbSkew
            // 
            resources.ApplyResources(this.cbSkew, "cbSkew");
            this.cbSkew.Name = "cbSkew";
            this.cbSkew.Properties.Appearance.Options.UseTextOptions = true;
            this.cbSkew.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cbSkew.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbSkew.Properties.Buttons"))))});
            this.cbSkew.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // lbSkew
            // 
            resources.ApplyResources(this.lbSkew, "lbSkew");
            this.lbSkew.Name = "lbSkew";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.lbNormal, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lbAsk1, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.lbVolatle, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.spBid1, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.lbHigh, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.lbAsk2, 2, 2);
            this.tableLayoutPanel3.Controls.Add(this.lbAsk3, 2, 3);
            this.tableLayoutPanel3.Controls.Add(this.spBid2, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.spBid3, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.spAsk1, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.spAsk2, 3, 2);
            this.tableLayoutPanel3.Controls.Add(this.spAsk3, 3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel3.SetColumnSpan(this.tableLayoutPanel1, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelControl16, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxEdit2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbBidAsk, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.ckMultired, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbMultired, 4, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelControl16
            // 
            resources.ApplyResources(this.labelControl16, "labelControl16");
            this.labelControl16.Name = "labelControl16";
            // 
            // comboBoxEdit2
            // 
            resources.ApplyResources(this.comboBoxEdit2, "comboBoxEdit2");
            this.comboBoxEdit2.MenuManager = this.barManager1;
            this.comboBoxEdit2.Name = "comboBoxEdit2";
            this.comboBoxEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit2.Properties.Buttons"))))});
            this.comboBoxEdit2.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit2.Properties.Items")});
            this.comboBoxEdit2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // cbBidAsk
            // 
            resources.ApplyResources(this.cbBidAsk, "cbBidAsk");
            this.cbBidAsk.Name = "cbBidAsk";
            this.cbBidAsk.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbBidAsk.Properties.Buttons"))))});
            this.cbBidAsk.Properties.Items.AddRange(new object[] {
            resources.GetString("cbBidAsk.Properties.Items"),
            resources.GetString("cbBidAsk.Properties.Items1")});
            this.cbBidAsk.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // ckMultired
            // 
            resources.ApplyResources(this.ckMultired, "ckMultired");
            this.ckMultired.Name = "ckMultired";
            this.ckMultired.Properties.Caption = resources.GetString("ckMultired.Properties.Caption");
            this.ckMultired.Properties.DisplayValueChecked = resources.GetString("ckMultired.Properties.DisplayValueChecked");
            this.ckMultired.Properties.DisplayValueGrayed = resources.GetString("ckMultired.Properties.DisplayValueGrayed");
            this.ckMultired.Properties.DisplayValueUnchecked = resources.GetString("ckMultired.Properties.DisplayValueUnchecked");
            this.ckMultired.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckMultired.Properties.GlyphVerticalAlignment")));
            this.ckMultired.Properties.CheckStateChanged += new System.EventHandler(this.ckMultired_Properties_CheckStateChanged);
            this.ckMultired.CheckStateChanged += new System.EventHandler(this.ckMultired_Properties_CheckStateChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // lbMultired
            // 
            resources.ApplyResources(this.lbMultired, "lbMultired");
            this.lbMultired.Name = "lbMultired";
            // 
            // lbNormal
            // 
            resources.ApplyResources(this.lbNormal, "lbNormal");
            this.lbNormal.Name = "lbNormal";
            // 
            // lbAsk1
            // 
            resources.ApplyResources(this.lbAsk1, "lbAsk1");
            this.lbAsk1.Name = "lbAsk1";
            // 
            // lbVolatle
            // 
            resources.ApplyResources(this.lbVolatle, "lbVolatle");
            this.lbVolatle.Name = "lbVolatle";
            // 
            // spBid1
            // 
            resources.ApplyResources(this.spBid1, "spBid1");
            this.spBid1.Name = "spBid1";
            this.spBid1.Properties.Appearance.Options.UseTextOptions = true;
            this.spBid1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.spBid1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spBid1.Properties.DisplayFormat.FormatString = "N0";
            this.spBid1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spBid1.Properties.EditFormat.FormatString = "N0";
            this.spBid1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spBid1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.SpinEdit1_EditValueChanging);
            // 
            // lbHigh
            // 
            resources.ApplyResources(this.lbHigh, "lbHigh");
            this.lbHigh.Name = "lbHigh";
            // 
            // lbAsk2
            // 
            resources.ApplyResources(this.lbAsk2, "lbAsk2");
            this.lbAsk2.Name = "lbAsk2";
            // 
            // lbAsk3
            // 
            resources.ApplyResources(this.lbAsk3, "lbAsk3");
            this.lbAsk3.Name = "lbAsk3";
            // 
            // spBid2
            // 
            resources.ApplyResources(this.spBid2, "spBid2");
            this.spBid2.Name = "spBid2";
            this.spBid2.Properties.Appearance.Options.UseTextOptions = true;
            this.spBid2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.spBid2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spBid2.Properties.DisplayFormat.FormatString = "N0";
            this.spBid2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spBid2.Properties.EditFormat.FormatString = "N0";
            this.spBid2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spBid2.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.SpinEdit1_EditValueChanging);
            // 
            // spBid3
            // 
            resources.ApplyResources(this.spBid3, "spBid3");
            this.spBid3.Name = "spBid3";
            this.spBid3.Properties.Appearance.Options.UseTextOptions = true;
            this.spBid3.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.spBid3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spBid3.Properties.DisplayFormat.FormatString = "N0";
            this.spBid3.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spBid3.Properties.EditFormat.FormatString = "N0";
            this.spBid3.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.SpinEdit1_EditValueChanging);
            // 
            // spAsk1
            // 
            resources.ApplyResources(this.spAsk1, "spAsk1");
            this.spAsk1.Name = "spAsk1";
            this.spAsk1.Properties.Appearance.Options.UseTextOptions = true;
            this.spAsk1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.spAsk1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spAsk1.Properties.DisplayFormat.FormatString = "N0";
            this.spAsk1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spAsk1.Properties.EditFormat.FormatString = "N0";
            this.spAsk1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spAsk1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.SpinEdit1_EditValueChanging);
            // 
            // spAsk2
            // 
            resources.ApplyResources(this.spAsk2, "spAsk2");
            this.spAsk2.Name = "spAsk2";
            this.spAsk2.Properties.Appearance.Options.UseTextOptions = true;
            this.spAsk2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.spAsk2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spAsk2.Properties.DisplayFormat.FormatString = "N0";
            this.spAsk2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spAsk2.Properties.EditFormat.FormatString = "N0";
            this.spAsk2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spAsk2.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.SpinEdit1_EditValueChanging);
            // 
            // spAsk3
            // 
            resources.ApplyResources(this.spAsk3, "spAsk3");
            this.spAsk3.Name = "spAsk3";
            this.spAsk3.Properties.Appearance.Options.UseTextOptions = true;
            this.spAsk3.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.spAsk3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spAsk3.Properties.DisplayFormat.FormatString = "N0";
            this.spAsk3.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spAsk3.Properties.EditFormat.FormatString = "N0";
            this.spAsk3.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spAsk3.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.SpinEdit1_EditValueChanging);
            // 
            // xtraTabPage2
            // 
            resources.ApplyResources(this.xtraTabPage2, "xtraTabPage2");
            this.xtraTabPage2.Controls.Add(this.tableLayoutPanel7);
            this.xtraTabPage2.Name = "xtraTabPage2";
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel8, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel9, 0, 1);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel8.Controls.Add(this.tableLayoutPanel10, 0, 0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // tableLayoutPanel10
            // 
            resources.ApplyResources(this.tableLayoutPanel10, "tableLayoutPanel10");
            this.tableLayoutPanel8.SetColumnSpan(this.tableLayoutPanel10, 4);
            this.tableLayoutPanel10.Controls.Add(this.labelControl18, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.comboBoxEdit1, 1, 0);
            this.tableLayoutPanel10.Controls.Add(this.ccbBidAsk, 3, 0);
            this.tableLayoutPanel10.Controls.Add(this.labelControl19, 2, 0);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            // 
            // labelControl18
            // 
            resources.ApplyResources(this.labelControl18, "labelControl18");
            this.labelControl18.Name = "labelControl18";
            // 
            // comboBoxEdit1
            // 
            resources.ApplyResources(this.comboBoxEdit1, "comboBoxEdit1");
            this.comboBoxEdit1.MenuManager = this.barManager1;
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit1.Properties.Buttons"))))});
            this.comboBoxEdit1.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit1.Properties.Items"),
            resources.GetString("comboBoxEdit1.Properties.Items1")});
            this.comboBoxEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // ccbBidAsk
            // 
            resources.ApplyResources(this.ccbBidAsk, "ccbBidAsk");
            this.ccbBidAsk.Name = "ccbBidAsk";
            this.ccbBidAsk.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ccbBidAsk.Properties.Buttons"))))});
            this.ccbBidAsk.Properties.Items.AddRange(new object[] {
            resources.GetString("ccbBidAsk.Properties.Items"),
            resources.GetString("ccbBidAsk.Properties.Items1")});
            this.ccbBidAsk.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl19
            // 
            resources.ApplyResources(this.labelControl19, "labelControl19");
            this.labelControl19.Name = "labelControl19";
            // 
            // tableLayoutPanel9
            // 
            resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
            this.tableLayoutPanel9.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel9.Controls.Add(this.checkEdit2, 0, 3);
            this.tableLayoutPanel9.Controls.Add(this.labelControl10, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.labelControl11, 3, 0);
            this.tableLayoutPanel9.Controls.Add(this.labelControl12, 1, 1);
            this.tableLayoutPanel9.Controls.Add(this.cspBid1, 2, 0);
            this.tableLayoutPanel9.Controls.Add(this.labelControl13, 1, 2);
            this.tableLayoutPanel9.Controls.Add(this.labelControl14, 3, 1);
            this.tableLayoutPanel9.Controls.Add(this.labelControl15, 3, 2);
            this.tableLayoutPanel9.Controls.Add(this.cspBid2, 2, 1);
            this.tableLayoutPanel9.Controls.Add(this.cspBid3, 2, 2);
            this.tableLayoutPanel9.Controls.Add(this.cspAsk1, 4, 0);
            this.tableLayoutPanel9.Controls.Add(this.cspAsk2, 4, 1);
            this.tableLayoutPanel9.Controls.Add(this.cspAsk3, 4, 2);
            this.tableLayoutPanel9.Controls.Add(this.labelControl9, 1, 3);
            this.tableLayoutPanel9.Controls.Add(this.cspBid4, 2, 3);
            this.tableLayoutPanel9.Controls.Add(this.cspAsk4, 4, 3);
            this.tableLayoutPanel9.Controls.Add(this.labelControl17, 3, 3);
            this.tableLayoutPanel9.Controls.Add(this.checkEdit3, 0, 2);
            this.tableLayoutPanel9.Controls.Add(this.checkEdit4, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.checkEdit5, 0, 0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // checkEdit2
            // 
            resources.ApplyResources(this.checkEdit2, "checkEdit2");
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Properties.Caption = resources.GetString("checkEdit2.Properties.Caption");
            this.checkEdit2.Properties.DisplayValueChecked = resources.GetString("checkEdit2.Properties.DisplayValueChecked");
            this.checkEdit2.Properties.DisplayValueGrayed = resources.GetString("checkEdit2.Properties.DisplayValueGrayed");
            this.checkEdit2.Properties.DisplayValueUnchecked = resources.GetString("checkEdit2.Properties.DisplayValueUnchecked");
            this.checkEdit2.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEdit2.Properties.GlyphVerticalAlignment")));
            this.checkEdit2.Properties.CheckStateChanged += new System.EventHandler(this.ckMultired_Properties_CheckStateChanged);
            this.checkEdit2.CheckedChanged += new System.EventHandler(this.checkEdit2_CheckedChanged);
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
            // labelControl12
            // 
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Name = "labelControl12";
            // 
            // cspBid1
            // 
            resources.ApplyResources(this.cspBid1, "cspBid1");
            this.cspBid1.Name = "cspBid1";
            this.cspBid1.Properties.Appearance.Options.UseTextOptions = true;
            this.cspBid1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cspBid1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cspBid1.Properties.DisplayFormat.FormatString = "N0";
            this.cspBid1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cspBid1.Properties.EditFormat.FormatString = "N0";
            this.cspBid1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // labelControl13
            // 
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            // 
            // labelControl14
            // 
            resources.ApplyResources(this.labelControl14, "labelControl14");
            this.labelControl14.Name = "labelControl14";
            // 
            // labelControl15
            // 
            resources.ApplyResources(this.labelControl15, "labelControl15");
            this.labelControl15.Name = "labelControl15";
            // 
            // cspBid2
            // 
            resources.ApplyResources(this.cspBid2, "cspBid2");
            this.cspBid2.Name = "cspBid2";
            this.cspBid2.Properties.Appearance.Options.UseTextOptions = true;
            this.cspBid2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cspBid2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cspBid2.Properties.DisplayFormat.FormatString = "N0";
            this.cspBid2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cspBid2.Properties.EditFormat.FormatString = "N0";
            this.cspBid2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // cspBid3
            // 
            resources.ApplyResources(this.cspBid3, "cspBid3");
            this.cspBid3.Name = "cspBid3";
            this.cspBid3.Properties.Appearance.Options.UseTextOptions = true;
            this.cspBid3.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cspBid3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cspBid3.Properties.DisplayFormat.FormatString = "N0";
            this.cspBid3.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cspBid3.Properties.EditFormat.FormatString = "N0";
            this.cspBid3.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // cspAsk1
            // 
            resources.ApplyResources(this.cspAsk1, "cspAsk1");
            this.cspAsk1.Name = "cspAsk1";
            this.cspAsk1.Properties.Appearance.Options.UseTextOptions = true;
            this.cspAsk1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cspAsk1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cspAsk1.Properties.DisplayFormat.FormatString = "N0";
            this.cspAsk1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cspAsk1.Properties.EditFormat.FormatString = "N0";
            this.cspAsk1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // cspAsk2
            // 
            resources.ApplyResources(this.cspAsk2, "cspAsk2");
            this.cspAsk2.Name = "cspAsk2";
            this.cspAsk2.Properties.Appearance.Options.UseTextOptions = true;
            this.cspAsk2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cspAsk2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cspAsk2.Properties.DisplayFormat.FormatString = "N0";
            this.cspAsk2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cspAsk2.Properties.EditFormat.FormatString = "N0";
            this.cspAsk2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // cspAsk3
            // 
            resources.ApplyResources(this.cspAsk3, "cspAsk3");
            this.cspAsk3.Name = "cspAsk3";
            this.cspAsk3.Properties.Appearance.Options.UseTextOptions = true;
            this.cspAsk3.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cspAsk3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cspAsk3.Properties.DisplayFormat.FormatString = "N0";
            this.cspAsk3.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cspAsk3.Properties.EditFormat.FormatString = "N0";
            this.cspAsk3.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // cspBid4
            // 
            resources.ApplyResources(this.cspBid4, "cspBid4");
            this.cspBid4.Name = "cspBid4";
            this.cspBid4.Properties.Appearance.Options.UseTextOptions = true;
            this.cspBid4.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cspBid4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cspBid4.Properties.DisplayFormat.FormatString = "N0";
            this.cspBid4.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cspBid4.Properties.EditFormat.FormatString = "N0";
            this.cspBid4.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // cspAsk4
            // 
            resources.ApplyResources(this.cspAsk4, "cspAsk4");
            this.cspAsk4.Name = "cspAsk4";
            this.cspAsk4.Properties.Appearance.Options.UseTextOptions = true;
            this.cspAsk4.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cspAsk4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cspAsk4.Properties.DisplayFormat.FormatString = "N0";
            this.cspAsk4.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cspAsk4.Properties.EditFormat.FormatString = "N0";
            this.cspAsk4.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // labelControl17
            // 
            resources.ApplyResources(this.labelControl17, "labelControl17");
            this.labelControl17.Name = "labelControl17";
            // 
            // checkEdit3
            // 
            resources.ApplyResources(this.checkEdit3, "checkEdit3");
            this.checkEdit3.MenuManager = this.barManager1;
            this.checkEdit3.Name = "checkEdit3";
            this.checkEdit3.Properties.Caption = resources.GetString("checkEdit3.Properties.Caption");
            this.checkEdit3.Properties.DisplayValueChecked = resources.GetString("checkEdit3.Properties.DisplayValueChecked");
            this.checkEdit3.Properties.DisplayValueGrayed = resources.GetString("checkEdit3.Properties.DisplayValueGrayed");
            this.checkEdit3.Properties.DisplayValueUnchecked = resources.GetString("checkEdit3.Properties.DisplayValueUnchecked");
            this.checkEdit3.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEdit3.Properties.GlyphVerticalAlignment")));
            this.checkEdit3.CheckedChanged += new System.EventHandler(this.checkEdit3_CheckedChanged);
            // 
            // checkEdit4
            // 
            resources.ApplyResources(this.checkEdit4, "checkEdit4");
            this.checkEdit4.MenuManager = this.barManager1;
            this.checkEdit4.Name = "checkEdit4";
            this.checkEdit4.Properties.Caption = resources.GetString("checkEdit4.Properties.Caption");
            this.checkEdit4.Properties.DisplayValueChecked = resources.GetString("checkEdit4.Properties.DisplayValueChecked");
            this.checkEdit4.Properties.DisplayValueGrayed = resources.GetString("checkEdit4.Properties.DisplayValueGrayed");
            this.checkEdit4.Properties.DisplayValueUnchecked = resources.GetString("checkEdit4.Properties.DisplayValueUnchecked");
            this.checkEdit4.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEdit4.Properties.GlyphVerticalAlignment")));
            this.checkEdit4.CheckedChanged += new System.EventHandler(this.checkEdit4_CheckedChanged);
            // 
            // checkEdit5
            // 
            resources.ApplyResources(this.checkEdit5, "checkEdit5");
            this.checkEdit5.MenuManager = this.barManager1;
            this.checkEdit5.Name = "checkEdit5";
            this.checkEdit5.Properties.Caption = resources.GetString("checkEdit5.Properties.Caption");
            this.checkEdit5.Properties.DisplayValueChecked = resources.GetString("checkEdit5.Properties.DisplayValueChecked");
            this.checkEdit5.Properties.DisplayValueGrayed = resources.GetString("checkEdit5.Properties.DisplayValueGrayed");
            this.checkEdit5.Properties.DisplayValueUnchecked = resources.GetString("checkEdit5.Properties.DisplayValueUnchecked");
            this.checkEdit5.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEdit5.Properties.GlyphVerticalAlignment")));
            this.checkEdit5.CheckedChanged += new System.EventHandler(this.checkEdit5_CheckedChanged);
            // 
            // tblySpot
            // 
            resources.ApplyResources(this.tblySpot, "tblySpot");
            this.tblySpot.Controls.Add(this.tableLayoutPanel4, 1, 0);
            this.tblySpot.Controls.Add(this.tableLayoutPanel11, 0, 0);
            this.tblySpot.Controls.Add(this.tableLayoutPanel12, 2, 0);
            this.tblySpot.Name = "tblySpot";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.groupControl2, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.gBStaling, 0, 1);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // groupControl2
            // 
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Controls.Add(this.tblyRate);
            this.groupControl2.Name = "groupControl2";
            // 
            // gBStaling
            // 
            resources.ApplyResources(this.gBStaling, "gBStaling");
            this.gBStaling.Controls.Add(this.tblyStal);
            this.gBStaling.Name = "gBStaling";
            // 
            // tableLayoutPanel11
            // 
            resources.ApplyResources(this.tableLayoutPanel11, "tableLayoutPanel11");
            this.tableLayoutPanel11.Controls.Add(this.groupControl1, 0, 0);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.tblySpread);
            this.groupControl1.Name = "groupControl1";
            // 
            // tableLayoutPanel12
            // 
            resources.ApplyResources(this.tableLayoutPanel12, "tableLayoutPanel12");
            this.tableLayoutPanel12.Controls.Add(this.gBThrottl, 0, 0);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            // 
            // gBThrottl
            // 
            resources.ApplyResources(this.gBThrottl, "gBThrottl");
            this.gBThrottl.Controls.Add(this.tblyThroottl);
            this.gBThrottl.Name = "gBThrottl";
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.labelControl6, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.labelControl7, 2, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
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
            // SpotControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblySpot);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "SpotControl";
            this.Load += new System.EventHandler(this.SpotControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.tblyStal.ResumeLayout(false);
            this.tblyStal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tEMaxTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tEStaleTime.Properties)).EndInit();
            this.tblyThroottl.ResumeLayout(false);
            this.tblyThroottl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spTrigger.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tEMove.Properties)).EndInit();
            this.tblyRate.ResumeLayout(false);
            this.tblyRate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbRound.Properties)).EndInit();
            this.tblySpread.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbSkew.Properties)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBidAsk.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckMultired.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spBid1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spBid2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spBid3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spAsk1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spAsk2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spAsk3.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccbBidAsk.Properties)).EndInit();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cspBid1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cspBid2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cspBid3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cspAsk1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cspAsk2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cspAsk3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cspBid4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cspAsk4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit5.Properties)).EndInit();
            this.tblySpot.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gBStaling)).EndInit();
            this.gBStaling.ResumeLayout(false);
            this.tableLayoutPanel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.tableLayoutPanel12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gBThrottl)).EndInit();
            this.gBThrottl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarButtonItem btSave;
        private DevExpress.XtraBars.BarButtonItem btReset;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.TableLayoutPanel tblySpot;
        private System.Windows.Forms.TableLayoutPanel tblySpread;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.ComboBoxEdit cbSkew;
        private DevExpress.XtraEditors.LabelControl lbSkew;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.LabelControl lbNormal;
        private DevExpress.XtraEditors.LabelControl lbAsk1;
        private DevExpress.XtraEditors.LabelControl lbVolatle;
        private DevExpress.XtraEditors.SpinEdit spBid1;
        private DevExpress.XtraEditors.LabelControl lbHigh;
        private DevExpress.XtraEditors.LabelControl lbAsk2;
        private DevExpress.XtraEditors.LabelControl lbAsk3;
        private DevExpress.XtraEditors.SpinEdit spBid2;
        private DevExpress.XtraEditors.SpinEdit spBid3;
        private DevExpress.XtraEditors.SpinEdit spAsk1;
        private DevExpress.XtraEditors.SpinEdit spAsk2;
        private DevExpress.XtraEditors.SpinEdit spAsk3;
        private System.Windows.Forms.TableLayoutPanel tblyRate;
        private DevExpress.XtraEditors.LabelControl lbRound;
        private DevExpress.XtraEditors.ComboBoxEdit cbRound;
        private System.Windows.Forms.TableLayoutPanel tblyThroottl;
        private DevExpress.XtraEditors.LabelControl lbChange;
        private DevExpress.XtraEditors.LabelControl lbMovement;
        private DevExpress.XtraEditors.LabelControl lbInterval;
        private DevExpress.XtraEditors.SpinEdit spTrigger;
        private DevExpress.XtraEditors.SpinEdit spMin;
        private DevExpress.XtraEditors.TimeEdit tEMove;
        private System.Windows.Forms.TableLayoutPanel tblyStal;
        private DevExpress.XtraEditors.LabelControl lbTime;
        private DevExpress.XtraEditors.TimeEdit tEMaxTime;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl gBStaling;
        private DevExpress.XtraEditors.GroupControl gBThrottl;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TimeEdit tEStaleTime;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.ComboBoxEdit cbBidAsk;
        private DevExpress.XtraEditors.LabelControl lbMultired;
        private DevExpress.XtraEditors.CheckEdit ckMultired;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.SpinEdit cspBid1;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.SpinEdit cspBid2;
        private DevExpress.XtraEditors.SpinEdit cspBid3;
        private DevExpress.XtraEditors.SpinEdit cspAsk1;
        private DevExpress.XtraEditors.SpinEdit cspAsk2;
        private DevExpress.XtraEditors.SpinEdit cspAsk3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.SpinEdit cspBid4;
        private DevExpress.XtraEditors.SpinEdit cspAsk4;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.ComboBoxEdit ccbBidAsk;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.CheckEdit checkEdit3;
        private DevExpress.XtraEditors.CheckEdit checkEdit4;
        private DevExpress.XtraEditors.CheckEdit checkEdit5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
    }
}
