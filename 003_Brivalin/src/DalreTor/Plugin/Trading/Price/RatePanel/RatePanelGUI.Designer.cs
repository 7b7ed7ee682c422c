namespace Brivalin.DalreTor.Plugin.Trading.Price.RatePanel
{
    partial class RatePanelGUI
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RatePanelGUI));
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.beiOneClick = new DevExpress.XtraBars.BarEditItem();
            this.riceOneClick = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.beiAccount = new DevExpress.XtraBars.BarEditItem();
            this.ricbAccount = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.beiSetup = new DevExpress.XtraBars.BarButtonItem();
            this.beiRateSet = new DevExpress.XtraBars.BarEditItem();
            this.rirgRateSet = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.spotFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.fwdRatePanelGroup1 = new Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.UserControls.FwdRatePanelGroup();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riceOneClick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rirgRateSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.beiAccount,
            this.beiSetup,
            this.beiRateSet,
            this.beiOneClick});
            this.barManager1.MaxItemId = 6;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ricbAccount,
            this.rirgRateSet,
            this.riceOneClick});
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.beiOneClick, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.beiAccount, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.beiSetup, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.beiRateSet, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.Text = "Tools";
            // 
            // beiOneClick
            // 
            this.beiOneClick.Caption = "One-Click";
            this.beiOneClick.Edit = this.riceOneClick;
            this.beiOneClick.Id = 4;
            this.beiOneClick.Name = "beiOneClick";
            this.beiOneClick.Width = 80;
            this.beiOneClick.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.beiOneClick_ItemClick);
            // 
            // riceOneClick
            // 
            this.riceOneClick.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.riceOneClick.Appearance.Options.UseBackColor = true;
            this.riceOneClick.AutoHeight = false;
            this.riceOneClick.Caption = "One-Click";
            this.riceOneClick.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.riceOneClick.Name = "riceOneClick";
            this.riceOneClick.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // beiAccount
            // 
            this.beiAccount.Caption = "Account:";
            this.beiAccount.Edit = this.ricbAccount;
            this.beiAccount.Id = 1;
            this.beiAccount.Name = "beiAccount";
            this.beiAccount.Width = 100;
            // 
            // ricbAccount
            // 
            this.ricbAccount.AutoHeight = false;
            this.ricbAccount.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricbAccount.Name = "ricbAccount";
            this.ricbAccount.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // beiSetup
            // 
            this.beiSetup.Caption = "Setup";
            this.beiSetup.Id = 2;
            this.beiSetup.ImageIndex = 0;
            this.beiSetup.Name = "beiSetup";
            this.beiSetup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.beiSetup_ItemClick);
            // 
            // beiRateSet
            // 
            this.beiRateSet.Caption = "Rate Set:";
            this.beiRateSet.Edit = this.rirgRateSet;
            this.beiRateSet.Id = 3;
            this.beiRateSet.Name = "beiRateSet";
            this.beiRateSet.Width = 140;
            // 
            // rirgRateSet
            // 
            this.rirgRateSet.AutoHeight = false;
            this.rirgRateSet.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rirgRateSet.Name = "rirgRateSet";
            this.rirgRateSet.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(752, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 355);
            this.barDockControlBottom.Size = new System.Drawing.Size(752, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 324);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(752, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 324);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "16graphix.ico");
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControl2.Location = new System.Drawing.Point(0, 62);
            this.splitContainerControl2.Name = "splitContainerControl2";
            // 
            // splitContainerControl2.Panel1
            // 
            this.splitContainerControl2.Panel1.Controls.Add(this.spotFlowLayoutPanel);
            this.splitContainerControl2.Panel1.Text = "Panel1";
            // 
            // splitContainerControl2.Panel2
            // 
            this.splitContainerControl2.Panel2.Controls.Add(this.fwdRatePanelGroup1);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.Size = new System.Drawing.Size(752, 293);
            this.splitContainerControl2.SplitterPosition = 368;
            this.splitContainerControl2.TabIndex = 19;
            this.splitContainerControl2.Text = "splitContainerControl2";
            // 
            // spotFlowLayoutPanel
            // 
            this.spotFlowLayoutPanel.AutoScroll = true;
            this.spotFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spotFlowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.spotFlowLayoutPanel.Name = "spotFlowLayoutPanel";
            this.spotFlowLayoutPanel.Size = new System.Drawing.Size(379, 293);
            this.spotFlowLayoutPanel.TabIndex = 0;
            // 
            // fwdRatePanelGroup1
            // 
            this.fwdRatePanelGroup1.Account = null;
            this.fwdRatePanelGroup1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fwdRatePanelGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fwdRatePanelGroup1.Location = new System.Drawing.Point(0, 0);
            this.fwdRatePanelGroup1.Name = "fwdRatePanelGroup1";
            this.fwdRatePanelGroup1.RateSet = null;
            this.fwdRatePanelGroup1.Size = new System.Drawing.Size(368, 293);
            this.fwdRatePanelGroup1.TabIndex = 0;
            this.fwdRatePanelGroup1.TableColumMumber = 0;
            this.fwdRatePanelGroup1.TableRowNumber = 0;
            // 
            // RatePanelGUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl2);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "RatePanelGUI";
            this.Size = new System.Drawing.Size(752, 355);
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.splitContainerControl2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riceOneClick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricbAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rirgRateSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private System.Windows.Forms.FlowLayoutPanel spotFlowLayoutPanel;
        private UserControls.FwdRatePanelGroup fwdRatePanelGroup1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarEditItem beiAccount;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricbAccount;
        private DevExpress.XtraBars.BarButtonItem beiSetup;
        private DevExpress.XtraBars.BarEditItem beiRateSet;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rirgRateSet;
        private DevExpress.XtraBars.BarEditItem beiOneClick;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit riceOneClick;
        private DevExpress.Utils.ImageCollection imageCollection1;

    }
}
