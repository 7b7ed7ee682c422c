namespace Brivalin.Plugin.Quariro.Rk.LimitMonitor.CollateralLimit
{
    partial class CollateralLimitDetailGUI
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colCounterparty;
        private DevExpress.XtraGrid.Columns.GridColumn colDealId;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrencyPair;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount1;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount2;
        private DevExpress.XtraGrid.Columns.GridColumn colMaturityDate;
        private DevExpress.XtraGrid.Columns.GridColumn colRemainingDay;
        private DevExpress.XtraGrid.Columns.GridColumn colisMarginFree;
        private DevExpress.XtraGrid.Columns.GridColumn colPrincipalAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colImpactAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colProfitLoss;
        private DevExpress.XtraGrid.Columns.GridColumn colPreSettlementAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colExternalId;
        private DevExpress.XtraGrid.Columns.GridColumn colWarnSymbol;
        private DevExpress.XtraGrid.Columns.GridColumn colInitialAmount;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollateralLimitDetailGUI));
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCounterparty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDealId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCurrencyPair = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmount1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmount2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMaturityDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemainingDay = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colisMarginFree = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrincipalAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colImpactAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProfitLoss = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPreSettlementAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExternalId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWarnSymbol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInitialAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.AccessibleDescription = null;
            this.gridControl1.AccessibleName = null;
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.BackgroundImage = null;
            this.gridControl1.Font = null;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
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
            // 
            // gridView1
            // 
            resources.ApplyResources(this.gridView1, "gridView1");
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCounterparty,
            this.colDealId,
            this.colCurrencyPair,
            this.colAmount1,
            this.colAmount2,
            this.colMaturityDate,
            this.colRemainingDay,
            this.colisMarginFree,
            this.colPrincipalAmount,
            this.colImpactAmount,
            this.colProfitLoss,
            this.colPreSettlementAmount,
            this.colExternalId,
            this.colWarnSymbol,
            this.colInitialAmount});
            this.gridView1.CustomizationFormBounds = new System.Drawing.Rectangle(900, 408, 208, 177);
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colDealId, DevExpress.Data.ColumnSortOrder.Descending)});
            // 
            // colCounterparty
            // 
            this.colCounterparty.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colCounterparty.AppearanceCell.GradientMode")));
            this.colCounterparty.AppearanceCell.Image = null;
            this.colCounterparty.AppearanceCell.Options.UseTextOptions = true;
            this.colCounterparty.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colCounterparty.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colCounterparty.AppearanceHeader.GradientMode")));
            this.colCounterparty.AppearanceHeader.Image = null;
            this.colCounterparty.AppearanceHeader.Options.UseTextOptions = true;
            this.colCounterparty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colCounterparty, "colCounterparty");
            this.colCounterparty.FieldName = "CounterParty";
            this.colCounterparty.Name = "colCounterparty";
            this.colCounterparty.OptionsColumn.AllowEdit = false;
            this.colCounterparty.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // colDealId
            // 
            this.colDealId.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colDealId.AppearanceCell.GradientMode")));
            this.colDealId.AppearanceCell.Image = null;
            this.colDealId.AppearanceCell.Options.UseTextOptions = true;
            this.colDealId.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colDealId.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colDealId.AppearanceHeader.GradientMode")));
            this.colDealId.AppearanceHeader.Image = null;
            this.colDealId.AppearanceHeader.Options.UseTextOptions = true;
            this.colDealId.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colDealId, "colDealId");
            this.colDealId.FieldName = "Deal_Id";
            this.colDealId.Name = "colDealId";
            this.colDealId.OptionsColumn.AllowEdit = false;
            // 
            // colCurrencyPair
            // 
            this.colCurrencyPair.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colCurrencyPair.AppearanceCell.GradientMode")));
            this.colCurrencyPair.AppearanceCell.Image = null;
            this.colCurrencyPair.AppearanceCell.Options.UseTextOptions = true;
            this.colCurrencyPair.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCurrencyPair.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colCurrencyPair.AppearanceHeader.GradientMode")));
            this.colCurrencyPair.AppearanceHeader.Image = null;
            this.colCurrencyPair.AppearanceHeader.Options.UseTextOptions = true;
            this.colCurrencyPair.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colCurrencyPair, "colCurrencyPair");
            this.colCurrencyPair.FieldName = "Currency_Pair";
            this.colCurrencyPair.Name = "colCurrencyPair";
            this.colCurrencyPair.OptionsColumn.AllowEdit = false;
            // 
            // colAmount1
            // 
            this.colAmount1.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colAmount1.AppearanceCell.GradientMode")));
            this.colAmount1.AppearanceCell.Image = null;
            this.colAmount1.AppearanceCell.Options.UseTextOptions = true;
            this.colAmount1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colAmount1.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colAmount1.AppearanceHeader.GradientMode")));
            this.colAmount1.AppearanceHeader.Image = null;
            this.colAmount1.AppearanceHeader.Options.UseTextOptions = true;
            this.colAmount1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colAmount1, "colAmount1");
            this.colAmount1.FieldName = "Amount1";
            this.colAmount1.Name = "colAmount1";
            this.colAmount1.OptionsColumn.AllowEdit = false;
            // 
            // colAmount2
            // 
            this.colAmount2.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colAmount2.AppearanceCell.GradientMode")));
            this.colAmount2.AppearanceCell.Image = null;
            this.colAmount2.AppearanceCell.Options.UseTextOptions = true;
            this.colAmount2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colAmount2.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colAmount2.AppearanceHeader.GradientMode")));
            this.colAmount2.AppearanceHeader.Image = null;
            this.colAmount2.AppearanceHeader.Options.UseTextOptions = true;
            this.colAmount2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colAmount2, "colAmount2");
            this.colAmount2.FieldName = "Amount2";
            this.colAmount2.Name = "colAmount2";
            this.colAmount2.OptionsColumn.AllowEdit = false;
            // 
            // colMaturityDate
            // 
            this.colMaturityDate.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colMaturityDate.AppearanceCell.GradientMode")));
            this.colMaturityDate.AppearanceCell.Image = null;
            this.colMaturityDate.AppearanceCell.Options.UseTextOptions = true;
            this.colMaturityDate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colMaturityDate.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colMaturityDate.AppearanceHeader.GradientMode")));
            this.colMaturityDate.AppearanceHeader.Image = null;
            this.colMaturityDate.AppearanceHeader.Options.UseTextOptions = true;
            this.colMaturityDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colMaturityDate, "colMaturityDate");
            this.colMaturityDate.FieldName = "Maturity_Date";
            this.colMaturityDate.Name = "colMaturityDate";
            this.colMaturityDate.OptionsColumn.AllowEdit = false;
            // 
            // colRemainingDay
            // 
            this.colRemainingDay.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colRemainingDay.AppearanceCell.GradientMode")));
            this.colRemainingDay.AppearanceCell.Image = null;
            this.colRemainingDay.AppearanceCell.Options.UseTextOptions = true;
            this.colRemainingDay.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRemainingDay.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colRemainingDay.AppearanceHeader.GradientMode")));
            this.colRemainingDay.AppearanceHeader.Image = null;
            this.colRemainingDay.AppearanceHeader.Options.UseTextOptions = true;
            this.colRemainingDay.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colRemainingDay, "colRemainingDay");
            this.colRemainingDay.FieldName = "Remaining_Days";
            this.colRemainingDay.Name = "colRemainingDay";
            this.colRemainingDay.OptionsColumn.AllowEdit = false;
            // 
            // colisMarginFree
            // 
            this.colisMarginFree.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colisMarginFree.AppearanceCell.GradientMode")));
            this.colisMarginFree.AppearanceCell.Image = null;
            this.colisMarginFree.AppearanceCell.Options.UseTextOptions = true;
            this.colisMarginFree.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colisMarginFree.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colisMarginFree.AppearanceHeader.GradientMode")));
            this.colisMarginFree.AppearanceHeader.Image = null;
            this.colisMarginFree.AppearanceHeader.Options.UseTextOptions = true;
            this.colisMarginFree.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colisMarginFree, "colisMarginFree");
            this.colisMarginFree.FieldName = "Is_Margin_Free";
            this.colisMarginFree.Name = "colisMarginFree";
            this.colisMarginFree.OptionsColumn.AllowEdit = false;
            // 
            // colPrincipalAmount
            // 
            this.colPrincipalAmount.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colPrincipalAmount.AppearanceCell.GradientMode")));
            this.colPrincipalAmount.AppearanceCell.Image = null;
            this.colPrincipalAmount.AppearanceCell.Options.UseTextOptions = true;
            this.colPrincipalAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colPrincipalAmount.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colPrincipalAmount.AppearanceHeader.GradientMode")));
            this.colPrincipalAmount.AppearanceHeader.Image = null;
            this.colPrincipalAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.colPrincipalAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colPrincipalAmount, "colPrincipalAmount");
            this.colPrincipalAmount.FieldName = "Principal_Amount";
            this.colPrincipalAmount.Name = "colPrincipalAmount";
            this.colPrincipalAmount.OptionsColumn.AllowEdit = false;
            // 
            // colImpactAmount
            // 
            this.colImpactAmount.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colImpactAmount.AppearanceCell.GradientMode")));
            this.colImpactAmount.AppearanceCell.Image = null;
            this.colImpactAmount.AppearanceCell.Options.UseTextOptions = true;
            this.colImpactAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colImpactAmount.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colImpactAmount.AppearanceHeader.GradientMode")));
            this.colImpactAmount.AppearanceHeader.Image = null;
            this.colImpactAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.colImpactAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colImpactAmount, "colImpactAmount");
            this.colImpactAmount.FieldName = "Impact_Amount";
            this.colImpactAmount.Name = "colImpactAmount";
            this.colImpactAmount.OptionsColumn.AllowEdit = false;
            // 
            // colProfitLoss
            // 
            this.colProfitLoss.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colProfitLoss.AppearanceCell.GradientMode")));
            this.colProfitLoss.AppearanceCell.Image = null;
            this.colProfitLoss.AppearanceCell.Options.UseTextOptions = true;
            this.colProfitLoss.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colProfitLoss.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colProfitLoss.AppearanceHeader.GradientMode")));
            this.colProfitLoss.AppearanceHeader.Image = null;
            this.colProfitLoss.AppearanceHeader.Options.UseTextOptions = true;
            this.colProfitLoss.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colProfitLoss, "colProfitLoss");
            this.colProfitLoss.FieldName = "Profit_Loss";
            this.colProfitLoss.Name = "colProfitLoss";
            this.colProfitLoss.OptionsColumn.AllowEdit = false;
            this.colProfitLoss.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // colPreSettlementAmount
            // 
            this.colPreSettlementAmount.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colPreSettlementAmount.AppearanceCell.GradientMode")));
            this.colPreSettlementAmount.AppearanceCell.Image = null;
            this.colPreSettlementAmount.AppearanceCell.Options.UseTextOptions = true;
            this.colPreSettlementAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colPreSettlementAmount.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colPreSettlementAmount.AppearanceHeader.GradientMode")));
            this.colPreSettlementAmount.AppearanceHeader.Image = null;
            this.colPreSettlementAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.colPreSettlementAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colPreSettlementAmount, "colPreSettlementAmount");
            this.colPreSettlementAmount.FieldName = "PreSettlementAmount";
            this.colPreSettlementAmount.Name = "colPreSettlementAmount";
            this.colPreSettlementAmount.OptionsColumn.AllowEdit = false;
            // 
            // colExternalId
            // 
            this.colExternalId.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colExternalId.AppearanceCell.GradientMode")));
            this.colExternalId.AppearanceCell.Image = null;
            this.colExternalId.AppearanceCell.Options.UseTextOptions = true;
            this.colExternalId.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colExternalId.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colExternalId.AppearanceHeader.GradientMode")));
            this.colExternalId.AppearanceHeader.Image = null;
            this.colExternalId.AppearanceHeader.Options.UseTextOptions = true;
            this.colExternalId.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colExternalId, "colExternalId");
            this.colExternalId.FieldName = "External_Id";
            this.colExternalId.Name = "colExternalId";
            this.colExternalId.OptionsColumn.AllowEdit = false;
            this.colExternalId.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // colWarnSymbol
            // 
            this.colWarnSymbol.AppearanceCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("colWarnSymbol.AppearanceCell.ForeColor")));
            this.colWarnSymbol.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colWarnSymbol.AppearanceCell.GradientMode")));
            this.colWarnSymbol.AppearanceCell.Image = null;
            this.colWarnSymbol.AppearanceCell.Options.UseForeColor = true;
            this.colWarnSymbol.AppearanceCell.Options.UseTextOptions = true;
            this.colWarnSymbol.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colWarnSymbol, "colWarnSymbol");
            this.colWarnSymbol.FieldName = "WarnSymbol";
            this.colWarnSymbol.Name = "colWarnSymbol";
            // 
            // colInitialAmount
            // 
            resources.ApplyResources(this.colInitialAmount, "colInitialAmount");
            this.colInitialAmount.FieldName = "Initial_Amount";
            this.colInitialAmount.Name = "colInitialAmount";
            this.colInitialAmount.OptionsColumn.AllowEdit = false;
            this.colInitialAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // CollateralLimitDetailGUI
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gridControl1);
            this.Icon = null;
            this.Name = "CollateralLimitDetailGUI";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
