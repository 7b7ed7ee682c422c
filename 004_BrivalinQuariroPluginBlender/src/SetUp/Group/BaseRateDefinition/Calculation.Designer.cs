namespace Brivalin.Quariro.Plugin.Blender.SetUp.Group.BaseRateDefinition
{
    partial class Calculation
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Calculation));
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.btSave = new DevExpress.XtraBars.BarButtonItem();
            this.btReset = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.lbCalculate = new DevExpress.XtraEditors.LabelControl();
            this.lbSymbol = new DevExpress.XtraEditors.LabelControl();
            this.lbMethod = new DevExpress.XtraEditors.LabelControl();
            this.cbSymbol = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ckBidAsk = new DevExpress.XtraEditors.CheckEdit();
            this.ckMid = new DevExpress.XtraEditors.CheckEdit();
            this.lbSymbol1 = new DevExpress.XtraEditors.LabelControl();
            this.lbSymbol2 = new DevExpress.XtraEditors.LabelControl();
            this.cbSymbol1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbSymbol2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.ckDirect = new DevExpress.XtraEditors.CheckEdit();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.ckCrossed = new DevExpress.XtraEditors.CheckEdit();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSymbol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckBidAsk.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckMid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSymbol1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSymbol2.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckDirect.Properties)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckCrossed.Properties)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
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
            resources.ApplyResources(this.bar2, "bar2");
            // 
            // btSave
            // 
            this.btSave.AccessibleDescription = null;
            this.btSave.AccessibleName = null;
            resources.ApplyResources(this.btSave, "btSave");
            this.btSave.Id = 0;
            this.btSave.ImageIndex = 0;
            this.btSave.Name = "btSave";
            this.btSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btSave_ItemClick);
            // 
            // btReset
            // 
            this.btReset.AccessibleDescription = null;
            this.btReset.AccessibleName = null;
            resources.ApplyResources(this.btReset, "btReset");
            this.btReset.Id = 1;
            this.btReset.ImageIndex = 1;
            this.btReset.Name = "btReset";
            this.btReset.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btReset_ItemClick);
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
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "save.png");
            this.imageCollection1.Images.SetKeyName(1, "reset.png");
            // 
            // lbCalculate
            // 
            this.lbCalculate.AccessibleDescription = null;
            this.lbCalculate.AccessibleName = null;
            resources.ApplyResources(this.lbCalculate, "lbCalculate");
            this.lbCalculate.Name = "lbCalculate";
            // 
            // lbSymbol
            // 
            this.lbSymbol.AccessibleDescription = null;
            this.lbSymbol.AccessibleName = null;
            resources.ApplyResources(this.lbSymbol, "lbSymbol");
            this.lbSymbol.Name = "lbSymbol";
            // 
            // lbMethod
            // 
            this.lbMethod.AccessibleDescription = null;
            this.lbMethod.AccessibleName = null;
            resources.ApplyResources(this.lbMethod, "lbMethod");
            this.lbMethod.Name = "lbMethod";
            // 
            // cbSymbol
            // 
            resources.ApplyResources(this.cbSymbol, "cbSymbol");
            this.cbSymbol.BackgroundImage = null;
            this.cbSymbol.EditValue = null;
            this.cbSymbol.MenuManager = this.barManager1;
            this.cbSymbol.Name = "cbSymbol";
            this.cbSymbol.Properties.AccessibleDescription = null;
            this.cbSymbol.Properties.AccessibleName = null;
            this.cbSymbol.Properties.AutoHeight = ((bool)(resources.GetObject("cbSymbol.Properties.AutoHeight")));
            this.cbSymbol.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbSymbol.Properties.Buttons"))))});
            this.cbSymbol.Properties.NullValuePrompt = resources.GetString("cbSymbol.Properties.NullValuePrompt");
            this.cbSymbol.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cbSymbol.Properties.NullValuePromptShowForEmptyValue")));
            this.cbSymbol.Properties.Sorted = true;
            this.cbSymbol.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // ckBidAsk
            // 
            resources.ApplyResources(this.ckBidAsk, "ckBidAsk");
            this.ckBidAsk.BackgroundImage = null;
            this.ckBidAsk.Name = "ckBidAsk";
            this.ckBidAsk.Properties.AccessibleDescription = null;
            this.ckBidAsk.Properties.AccessibleName = null;
            this.ckBidAsk.Properties.AutoHeight = ((bool)(resources.GetObject("ckBidAsk.Properties.AutoHeight")));
            this.ckBidAsk.Properties.Caption = resources.GetString("ckBidAsk.Properties.Caption");
            this.ckBidAsk.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.ckBidAsk.Properties.DisplayValueChecked = resources.GetString("ckBidAsk.Properties.DisplayValueChecked");
            this.ckBidAsk.Properties.DisplayValueGrayed = resources.GetString("ckBidAsk.Properties.DisplayValueGrayed");
            this.ckBidAsk.Properties.DisplayValueUnchecked = resources.GetString("ckBidAsk.Properties.DisplayValueUnchecked");
            this.ckBidAsk.Properties.RadioGroupIndex = 1;
            this.ckBidAsk.TabStop = false;
            this.ckBidAsk.CheckedChanged += new System.EventHandler(this.ckMethod_CheckedChanged);
            // 
            // ckMid
            // 
            resources.ApplyResources(this.ckMid, "ckMid");
            this.ckMid.BackgroundImage = null;
            this.ckMid.Name = "ckMid";
            this.ckMid.Properties.AccessibleDescription = null;
            this.ckMid.Properties.AccessibleName = null;
            this.ckMid.Properties.AutoHeight = ((bool)(resources.GetObject("ckMid.Properties.AutoHeight")));
            this.ckMid.Properties.Caption = resources.GetString("ckMid.Properties.Caption");
            this.ckMid.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.ckMid.Properties.DisplayValueChecked = resources.GetString("ckMid.Properties.DisplayValueChecked");
            this.ckMid.Properties.DisplayValueGrayed = resources.GetString("ckMid.Properties.DisplayValueGrayed");
            this.ckMid.Properties.DisplayValueUnchecked = resources.GetString("ckMid.Properties.DisplayValueUnchecked");
            this.ckMid.Properties.RadioGroupIndex = 1;
            this.ckMid.TabStop = false;
            this.ckMid.CheckedChanged += new System.EventHandler(this.ckMethod_CheckedChanged);
            // 
            // lbSymbol1
            // 
            this.lbSymbol1.AccessibleDescription = null;
            this.lbSymbol1.AccessibleName = null;
            resources.ApplyResources(this.lbSymbol1, "lbSymbol1");
            this.lbSymbol1.Name = "lbSymbol1";
            // 
            // lbSymbol2
            // 
            this.lbSymbol2.AccessibleDescription = null;
            this.lbSymbol2.AccessibleName = null;
            resources.ApplyResources(this.lbSymbol2, "lbSymbol2");
            this.lbSymbol2.Name = "lbSymbol2";
            // 
            // cbSymbol1
            // 
            resources.ApplyResources(this.cbSymbol1, "cbSymbol1");
            this.cbSymbol1.BackgroundImage = null;
            this.cbSymbol1.EditValue = null;
            this.cbSymbol1.Name = "cbSymbol1";
            this.cbSymbol1.Properties.AccessibleDescription = null;
            this.cbSymbol1.Properties.AccessibleName = null;
            this.cbSymbol1.Properties.AutoHeight = ((bool)(resources.GetObject("cbSymbol1.Properties.AutoHeight")));
            this.cbSymbol1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbSymbol1.Properties.Buttons"))))});
            this.cbSymbol1.Properties.NullValuePrompt = resources.GetString("cbSymbol1.Properties.NullValuePrompt");
            this.cbSymbol1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cbSymbol1.Properties.NullValuePromptShowForEmptyValue")));
            this.cbSymbol1.Properties.Sorted = true;
            this.cbSymbol1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // cbSymbol2
            // 
            resources.ApplyResources(this.cbSymbol2, "cbSymbol2");
            this.cbSymbol2.BackgroundImage = null;
            this.cbSymbol2.EditValue = null;
            this.cbSymbol2.Name = "cbSymbol2";
            this.cbSymbol2.Properties.AccessibleDescription = null;
            this.cbSymbol2.Properties.AccessibleName = null;
            this.cbSymbol2.Properties.AutoHeight = ((bool)(resources.GetObject("cbSymbol2.Properties.AutoHeight")));
            this.cbSymbol2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbSymbol2.Properties.Buttons"))))});
            this.cbSymbol2.Properties.NullValuePrompt = resources.GetString("cbSymbol2.Properties.NullValuePrompt");
            this.cbSymbol2.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cbSymbol2.Properties.NullValuePromptShowForEmptyValue")));
            this.cbSymbol2.Properties.Sorted = true;
            this.cbSymbol2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 2);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AccessibleDescription = null;
            this.tableLayoutPanel2.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.BackgroundImage = null;
            this.tableLayoutPanel2.Controls.Add(this.lbCalculate, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lbSymbol, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.cbSymbol, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.ckDirect, 1, 0);
            this.tableLayoutPanel2.Font = null;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // ckDirect
            // 
            resources.ApplyResources(this.ckDirect, "ckDirect");
            this.ckDirect.BackgroundImage = null;
            this.ckDirect.Name = "ckDirect";
            this.ckDirect.Properties.AccessibleDescription = null;
            this.ckDirect.Properties.AccessibleName = null;
            this.ckDirect.Properties.AutoHeight = ((bool)(resources.GetObject("ckDirect.Properties.AutoHeight")));
            this.ckDirect.Properties.Caption = resources.GetString("ckDirect.Properties.Caption");
            this.ckDirect.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.ckDirect.Properties.DisplayValueChecked = resources.GetString("ckDirect.Properties.DisplayValueChecked");
            this.ckDirect.Properties.DisplayValueGrayed = resources.GetString("ckDirect.Properties.DisplayValueGrayed");
            this.ckDirect.Properties.DisplayValueUnchecked = resources.GetString("ckDirect.Properties.DisplayValueUnchecked");
            this.ckDirect.Properties.RadioGroupIndex = 0;
            this.ckDirect.CheckedChanged += new System.EventHandler(this.ckMethod_CheckedChanged);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AccessibleDescription = null;
            this.tableLayoutPanel3.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.BackgroundImage = null;
            this.tableLayoutPanel3.Controls.Add(this.lbMethod, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.ckBidAsk, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.cbSymbol1, 5, 0);
            this.tableLayoutPanel3.Controls.Add(this.lbSymbol1, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.ckCrossed, 1, 0);
            this.tableLayoutPanel3.Font = null;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // ckCrossed
            // 
            resources.ApplyResources(this.ckCrossed, "ckCrossed");
            this.ckCrossed.BackgroundImage = null;
            this.ckCrossed.Name = "ckCrossed";
            this.ckCrossed.Properties.AccessibleDescription = null;
            this.ckCrossed.Properties.AccessibleName = null;
            this.ckCrossed.Properties.AutoHeight = ((bool)(resources.GetObject("ckCrossed.Properties.AutoHeight")));
            this.ckCrossed.Properties.Caption = resources.GetString("ckCrossed.Properties.Caption");
            this.ckCrossed.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.ckCrossed.Properties.DisplayValueChecked = resources.GetString("ckCrossed.Properties.DisplayValueChecked");
            this.ckCrossed.Properties.DisplayValueGrayed = resources.GetString("ckCrossed.Properties.DisplayValueGrayed");
            this.ckCrossed.Properties.DisplayValueUnchecked = resources.GetString("ckCrossed.Properties.DisplayValueUnchecked");
            this.ckCrossed.Properties.RadioGroupIndex = 0;
            this.ckCrossed.TabStop = false;
            this.ckCrossed.CheckedChanged += new System.EventHandler(this.ckMethod_CheckedChanged);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AccessibleDescription = null;
            this.tableLayoutPanel4.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.BackgroundImage = null;
            this.tableLayoutPanel4.Controls.Add(this.ckMid, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.cbSymbol2, 5, 0);
            this.tableLayoutPanel4.Controls.Add(this.lbSymbol2, 4, 0);
            this.tableLayoutPanel4.Font = null;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // Calculation
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Font = null;
            this.Name = "Calculation";
            this.Load += new System.EventHandler(this.Calculation_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSymbol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckBidAsk.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckMid.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSymbol1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSymbol2.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckDirect.Properties)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckCrossed.Properties)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btSave;
        private DevExpress.XtraBars.BarButtonItem btReset;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.LabelControl lbCalculate;
        private DevExpress.XtraEditors.LabelControl lbMethod;
        private DevExpress.XtraEditors.LabelControl lbSymbol;
        private DevExpress.XtraEditors.ComboBoxEdit cbSymbol;
        private DevExpress.XtraEditors.CheckEdit ckMid;
        private DevExpress.XtraEditors.CheckEdit ckBidAsk;
        private DevExpress.XtraEditors.LabelControl lbSymbol2;
        private DevExpress.XtraEditors.LabelControl lbSymbol1;
        private DevExpress.XtraEditors.ComboBoxEdit cbSymbol2;
        private DevExpress.XtraEditors.ComboBoxEdit cbSymbol1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.CheckEdit ckDirect;
        private DevExpress.XtraEditors.CheckEdit ckCrossed;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
    }
}
