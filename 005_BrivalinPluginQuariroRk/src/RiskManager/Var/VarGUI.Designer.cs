namespace Brivalin.Plugin.Quariro.Rk.RiskManager.Var
{
    partial class VarGUI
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

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Brivalin.Plugin.Quariro.Rk.RiskManager.Var.VarGUI));
            this.VarTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.TabOverview = new DevExpress.XtraTab.XtraTabPage();
            this.TabComparision = new DevExpress.XtraTab.XtraTabPage();
            this.TabDistribution = new DevExpress.XtraTab.XtraTabPage();
            this.TabSimulation = new DevExpress.XtraTab.XtraTabPage();
            this.TabBacktesting = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barReport = new DevExpress.XtraBars.BarEditItem();
            this.ComReport = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.VarTabControl)).BeginInit();
            this.VarTabControl.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // mnView
            // 
            resources.ApplyResources(this.mnView, "mnView");
            ((DevExpress.Utils.ImageCollectionImageOptions)(this.mnView.ImageOptions)).ImageIndex = ((int)(resources.GetObject("mnView.ImageOptions.ImageIndex")));
            this.mnView.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("mnView.ImageOptions.LargeImageIndex")));
            ((DevExpress.Utils.ImageOptions)(this.mnView.ImageOptions)).SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mnView.ImageOptions.SvgImage")));
            // 
            // mnTab
            // 
            resources.ApplyResources(this.mnTab, "mnTab");
            ((DevExpress.Utils.ImageCollectionImageOptions)(this.mnTab.ImageOptions)).ImageIndex = ((int)(resources.GetObject("mnTab.ImageOptions.ImageIndex")));
            this.mnTab.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("mnTab.ImageOptions.LargeImageIndex")));
            ((DevExpress.Utils.ImageOptions)(this.mnTab.ImageOptions)).SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mnTab.ImageOptions.SvgImage")));
            // 
            // mnEdit
            // 
            resources.ApplyResources(this.mnEdit, "mnEdit");
            ((DevExpress.Utils.ImageCollectionImageOptions)(this.mnEdit.ImageOptions)).ImageIndex = ((int)(resources.GetObject("mnEdit.ImageOptions.ImageIndex")));
            this.mnEdit.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("mnEdit.ImageOptions.LargeImageIndex")));
            ((DevExpress.Utils.ImageOptions)(this.mnEdit.ImageOptions)).SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mnEdit.ImageOptions.SvgImage")));
            // 
            // mnFile
            // 
            resources.ApplyResources(this.mnFile, "mnFile");
            ((DevExpress.Utils.ImageCollectionImageOptions)(this.mnFile.ImageOptions)).ImageIndex = ((int)(resources.GetObject("mnFile.ImageOptions.ImageIndex")));
            this.mnFile.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("mnFile.ImageOptions.LargeImageIndex")));
            ((DevExpress.Utils.ImageOptions)(this.mnFile.ImageOptions)).SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mnFile.ImageOptions.SvgImage")));
            // 
            // VarTabControl
            // 
            resources.ApplyResources(this.VarTabControl, "VarTabControl");
            this.VarTabControl.Name = "VarTabControl";
            this.VarTabControl.SelectedTabPage = this.TabOverview;
            this.VarTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.TabOverview,
            this.TabComparision,
            this.TabDistribution,
            this.TabSimulation,
            this.TabBacktesting});
            // 
            // TabOverview
            // 
            resources.ApplyResources(this.TabOverview, "TabOverview");
            this.TabOverview.Name = "TabOverview";
            // 
            // TabComparision
            // 
            resources.ApplyResources(this.TabComparision, "TabComparision");
            this.TabComparision.Name = "TabComparision";
            // 
            // TabDistribution
            // 
            resources.ApplyResources(this.TabDistribution, "TabDistribution");
            this.TabDistribution.Name = "TabDistribution";
            this.TabDistribution.PageVisible = false;
            // 
            // TabSimulation
            // 
            resources.ApplyResources(this.TabSimulation, "TabSimulation");
            this.TabSimulation.Name = "TabSimulation";
            this.TabSimulation.PageVisible = false;
            // 
            // TabBacktesting
            // 
            resources.ApplyResources(this.TabBacktesting, "TabBacktesting");
            this.TabBacktesting.Name = "TabBacktesting";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.VarTabControl, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControl1);
            this.barManager1.DockControls.Add(this.barDockControl2);
            this.barManager1.DockControls.Add(this.barDockControl3);
            this.barManager1.DockControls.Add(this.barDockControl4);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1,
            this.barReport,
            this.barButtonItem2});
            this.barManager1.MaxItemId = 3;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.ComReport});
            // 
            // bar1
            // 
            resources.ApplyResources(this.bar1, "bar1");
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItem1, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barReport, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItem2, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            // 
            // barButtonItem1
            // 
            resources.ApplyResources(this.barButtonItem1, "barButtonItem1");
            this.barButtonItem1.Id = 0;
            ((DevExpress.Utils.ImageCollectionImageOptions)(this.barButtonItem1.ImageOptions)).ImageIndex = ((int)(resources.GetObject("barButtonItem1.ImageOptions.ImageIndex")));
            this.barButtonItem1.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barButtonItem1.ImageOptions.LargeImageIndex")));
            ((DevExpress.Utils.ImageOptions)(this.barButtonItem1.ImageOptions)).SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem1.ImageOptions.SvgImage")));
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExecute_ItemClick);
            // 
            // barReport
            // 
            resources.ApplyResources(this.barReport, "barReport");
            this.barReport.Edit = this.ComReport;
            this.barReport.Id = 1;
            ((DevExpress.Utils.ImageCollectionImageOptions)(this.barReport.ImageOptions)).ImageIndex = ((int)(resources.GetObject("barReport.ImageOptions.ImageIndex")));
            this.barReport.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barReport.ImageOptions.LargeImageIndex")));
            ((DevExpress.Utils.ImageOptions)(this.barReport.ImageOptions)).SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barReport.ImageOptions.SvgImage")));
            this.barReport.Name = "barReport";
            // 
            // ComReport
            // 
            resources.ApplyResources(this.ComReport, "ComReport");
            this.ComReport.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ComReport.Buttons"))))});
            this.ComReport.Name = "ComReport";
            this.ComReport.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barButtonItem2
            // 
            resources.ApplyResources(this.barButtonItem2, "barButtonItem2");
            this.barButtonItem2.Id = 2;
            ((DevExpress.Utils.ImageCollectionImageOptions)(this.barButtonItem2.ImageOptions)).ImageIndex = ((int)(resources.GetObject("barButtonItem2.ImageOptions.ImageIndex")));
            this.barButtonItem2.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barButtonItem2.ImageOptions.LargeImageIndex")));
            ((DevExpress.Utils.ImageOptions)(this.barButtonItem2.ImageOptions)).SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem2.ImageOptions.SvgImage")));
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btConfigration_ItemClick);
            // 
            // barDockControl1
            // 
            resources.ApplyResources(this.barDockControl1, "barDockControl1");
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Manager = this.barManager1;
            // 
            // barDockControl2
            // 
            resources.ApplyResources(this.barDockControl2, "barDockControl2");
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Manager = this.barManager1;
            // 
            // barDockControl3
            // 
            resources.ApplyResources(this.barDockControl3, "barDockControl3");
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Manager = this.barManager1;
            // 
            // barDockControl4
            // 
            resources.ApplyResources(this.barDockControl4, "barDockControl4");
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Manager = this.barManager1;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "跑批设置.png");
            this.imageCollection1.Images.SetKeyName(1, "批处理 - 副本.png");
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // VarGUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.Name = "VarGUI";
            this.Load += new System.EventHandler(this.VarGUI_Load);
            this.Controls.SetChildIndex(this.barDockControl1, 0);
            this.Controls.SetChildIndex(this.barDockControl2, 0);
            this.Controls.SetChildIndex(this.barDockControl4, 0);
            this.Controls.SetChildIndex(this.barDockControl3, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.VarTabControl)).EndInit();
            this.VarTabControl.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl VarTabControl;
        private DevExpress.XtraTab.XtraTabPage TabOverview;
        private DevExpress.XtraTab.XtraTabPage TabComparision;
        private DevExpress.XtraTab.XtraTabPage TabDistribution;
        private DevExpress.XtraTab.XtraTabPage TabSimulation;
        private DevExpress.XtraTab.XtraTabPage TabBacktesting;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarEditItem barReport;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ComReport;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
    }
}
