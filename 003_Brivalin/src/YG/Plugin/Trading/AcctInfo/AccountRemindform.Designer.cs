namespace Brivalin.YG.Plugin.Trading.AcctInfo
{
    partial class AccountRemindform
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountRemindform));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.DealSettlement = new DevExpress.XtraEditors.GroupControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SettleDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DealID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PaymentAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PaymentCurrency = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ReceiveAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ReceiveCurrency = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barButtonRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DealSettlement)).BeginInit();
            this.DealSettlement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.DealSettlement, 1, 0);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // DealSettlement
            // 
            this.DealSettlement.AccessibleDescription = null;
            this.DealSettlement.AccessibleName = null;
            resources.ApplyResources(this.DealSettlement, "DealSettlement");
            this.DealSettlement.Controls.Add(this.gridControl1);
            this.DealSettlement.Name = "DealSettlement";
            // 
            // gridControl1
            // 
            this.gridControl1.AccessibleDescription = null;
            this.gridControl1.AccessibleName = null;
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.BackgroundImage = null;
            this.gridControl1.EmbeddedNavigator.AccessibleDescription = null;
            this.gridControl1.EmbeddedNavigator.AccessibleName = null;
            this.gridControl1.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gridControl1.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gridControl1.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl1.EmbeddedNavigator.Anchor")));
            this.gridControl1.EmbeddedNavigator.BackgroundImage = null;
            this.gridControl1.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gridControl1.EmbeddedNavigator.BackgroundImageLayout")));
            this.gridControl1.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl1.EmbeddedNavigator.ImeMode")));
            this.gridControl1.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControl1.EmbeddedNavigator.TextLocation")));
            this.gridControl1.EmbeddedNavigator.ToolTip = resources.GetString("gridControl1.EmbeddedNavigator.ToolTip");
            this.gridControl1.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControl1.EmbeddedNavigator.ToolTipIconType")));
            this.gridControl1.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControl1.EmbeddedNavigator.ToolTipTitle");
            this.gridControl1.Font = null;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            resources.ApplyResources(this.gridView1, "gridView1");
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.SettleDate,
            this.DealID,
            this.PaymentAmount,
            this.PaymentCurrency,
            this.ReceiveAmount,
            this.ReceiveCurrency});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowColumnResizing = false;
            this.gridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // SettleDate
            // 
            this.SettleDate.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("SettleDate.AppearanceCell.GradientMode")));
            this.SettleDate.AppearanceCell.Image = null;
            this.SettleDate.AppearanceCell.Options.UseTextOptions = true;
            this.SettleDate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.SettleDate.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("SettleDate.AppearanceHeader.GradientMode")));
            this.SettleDate.AppearanceHeader.Image = null;
            this.SettleDate.AppearanceHeader.Options.UseTextOptions = true;
            this.SettleDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.SettleDate, "SettleDate");
            this.SettleDate.DisplayFormat.FormatString = "yyyy/MM/dd";
            this.SettleDate.FieldName = "SettleDate2";
            this.SettleDate.Name = "SettleDate";
            this.SettleDate.OptionsColumn.AllowEdit = false;
            this.SettleDate.OptionsColumn.ReadOnly = true;
            this.SettleDate.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // DealID
            // 
            this.DealID.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("DealID.AppearanceCell.GradientMode")));
            this.DealID.AppearanceCell.Image = null;
            this.DealID.AppearanceCell.Options.UseTextOptions = true;
            this.DealID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.DealID.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("DealID.AppearanceHeader.GradientMode")));
            this.DealID.AppearanceHeader.Image = null;
            this.DealID.AppearanceHeader.Options.UseTextOptions = true;
            this.DealID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.DealID, "DealID");
            this.DealID.FieldName = "DealId";
            this.DealID.Name = "DealID";
            // 
            // PaymentAmount
            // 
            this.PaymentAmount.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("PaymentAmount.AppearanceCell.GradientMode")));
            this.PaymentAmount.AppearanceCell.Image = null;
            this.PaymentAmount.AppearanceCell.Options.UseTextOptions = true;
            this.PaymentAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.PaymentAmount.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("PaymentAmount.AppearanceHeader.GradientMode")));
            this.PaymentAmount.AppearanceHeader.Image = null;
            this.PaymentAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.PaymentAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.PaymentAmount, "PaymentAmount");
            this.PaymentAmount.DisplayFormat.FormatString = "{0:N2}";
            this.PaymentAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.PaymentAmount.FieldName = "PaymentAmount";
            this.PaymentAmount.Name = "PaymentAmount";
            this.PaymentAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // PaymentCurrency
            // 
            this.PaymentCurrency.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("PaymentCurrency.AppearanceCell.GradientMode")));
            this.PaymentCurrency.AppearanceCell.Image = null;
            this.PaymentCurrency.AppearanceCell.Options.UseTextOptions = true;
            this.PaymentCurrency.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.PaymentCurrency.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("PaymentCurrency.AppearanceHeader.GradientMode")));
            this.PaymentCurrency.AppearanceHeader.Image = null;
            this.PaymentCurrency.AppearanceHeader.Options.UseTextOptions = true;
            this.PaymentCurrency.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.PaymentCurrency, "PaymentCurrency");
            this.PaymentCurrency.FieldName = "PaymentCurrency";
            this.PaymentCurrency.Name = "PaymentCurrency";
            // 
            // ReceiveAmount
            // 
            this.ReceiveAmount.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ReceiveAmount.AppearanceCell.GradientMode")));
            this.ReceiveAmount.AppearanceCell.Image = null;
            this.ReceiveAmount.AppearanceCell.Options.UseTextOptions = true;
            this.ReceiveAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ReceiveAmount.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ReceiveAmount.AppearanceHeader.GradientMode")));
            this.ReceiveAmount.AppearanceHeader.Image = null;
            this.ReceiveAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.ReceiveAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.ReceiveAmount, "ReceiveAmount");
            this.ReceiveAmount.DisplayFormat.FormatString = "{0:N2}";
            this.ReceiveAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ReceiveAmount.FieldName = "ReceiveAmount";
            this.ReceiveAmount.Name = "ReceiveAmount";
            this.ReceiveAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // ReceiveCurrency
            // 
            this.ReceiveCurrency.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ReceiveCurrency.AppearanceCell.GradientMode")));
            this.ReceiveCurrency.AppearanceCell.Image = null;
            this.ReceiveCurrency.AppearanceCell.Options.UseTextOptions = true;
            this.ReceiveCurrency.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ReceiveCurrency.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ReceiveCurrency.AppearanceHeader.GradientMode")));
            this.ReceiveCurrency.AppearanceHeader.Image = null;
            this.ReceiveCurrency.AppearanceHeader.Options.UseTextOptions = true;
            this.ReceiveCurrency.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.ReceiveCurrency, "ReceiveCurrency");
            this.ReceiveCurrency.FieldName = "ReceiveCurrency";
            this.ReceiveCurrency.Name = "ReceiveCurrency";
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControl1);
            this.barManager1.DockControls.Add(this.barDockControl2);
            this.barManager1.DockControls.Add(this.barDockControl3);
            this.barManager1.DockControls.Add(this.barDockControl4);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageList1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonRefresh});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 1;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonRefresh)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar2, "bar2");
            // 
            // barButtonRefresh
            // 
            this.barButtonRefresh.AccessibleDescription = null;
            this.barButtonRefresh.AccessibleName = null;
            resources.ApplyResources(this.barButtonRefresh, "barButtonRefresh");
            this.barButtonRefresh.Id = 0;
            this.barButtonRefresh.ImageIndex = 0;
            this.barButtonRefresh.Name = "barButtonRefresh";
            this.barButtonRefresh.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barDockControl1
            // 
            this.barDockControl1.AccessibleDescription = null;
            this.barDockControl1.AccessibleName = null;
            resources.ApplyResources(this.barDockControl1, "barDockControl1");
            this.barDockControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControl1.Appearance.GradientMode")));
            this.barDockControl1.Appearance.Image = null;
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Font = null;
            // 
            // barDockControl2
            // 
            this.barDockControl2.AccessibleDescription = null;
            this.barDockControl2.AccessibleName = null;
            resources.ApplyResources(this.barDockControl2, "barDockControl2");
            this.barDockControl2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControl2.Appearance.GradientMode")));
            this.barDockControl2.Appearance.Image = null;
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Font = null;
            // 
            // barDockControl3
            // 
            this.barDockControl3.AccessibleDescription = null;
            this.barDockControl3.AccessibleName = null;
            resources.ApplyResources(this.barDockControl3, "barDockControl3");
            this.barDockControl3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControl3.Appearance.GradientMode")));
            this.barDockControl3.Appearance.Image = null;
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Font = null;
            // 
            // barDockControl4
            // 
            this.barDockControl4.AccessibleDescription = null;
            this.barDockControl4.AccessibleName = null;
            resources.ApplyResources(this.barDockControl4, "barDockControl4");
            this.barDockControl4.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControl4.Appearance.GradientMode")));
            this.barDockControl4.Appearance.Image = null;
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Font = null;
            // 
            // imageList1
            // 
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("imageList1.Images"))));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "03817.ico");
            // 
            // AccountRemindform
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.Name = "AccountRemindform";
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DealSettlement)).EndInit();
            this.DealSettlement.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.GroupControl DealSettlement;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn SettleDate;
        private DevExpress.XtraGrid.Columns.GridColumn DealID;
        private DevExpress.XtraGrid.Columns.GridColumn PaymentAmount;
        private DevExpress.XtraGrid.Columns.GridColumn PaymentCurrency;
        private DevExpress.XtraGrid.Columns.GridColumn ReceiveAmount;
        private DevExpress.XtraGrid.Columns.GridColumn ReceiveCurrency;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarButtonItem barButtonRefresh;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private System.Windows.Forms.ImageList imageList1;
    }
}
