namespace Brivalin.Plugin.Quariro.Rk.LimitMonitor.CollateralLimit
{
    partial class DetailFrom
    {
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
        private DevExpress.XtraGrid.Columns.GridColumn colWarnsymbol;
        private DevExpress.XtraGrid.Columns.GridColumn colInitialAmount;
        #region 右键菜单
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem barButAdd;
        private DevExpress.XtraBars.BarButtonItem barButClose;
        private DevExpress.XtraBars.BarButtonItem barButStopOut;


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
        #region Window Window 设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要动代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailFrom));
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
            this.colWarnsymbol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInitialAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButAdd = new DevExpress.XtraBars.BarButtonItem();
            this.barButClose = new DevExpress.XtraBars.BarButtonItem();
            this.barButStopOut = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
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
            this.colWarnsymbol,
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
            this.colCounterparty.AppearanceCell.Options.UseTextOptions = true;
            this.colCounterparty.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colCounterparty.AppearanceHeader.Options.UseTextOptions = true;
            this.colCounterparty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colCounterparty, "colCounterparty");
            this.colCounterparty.FieldName = "CounterParty";
            this.colCounterparty.Name = "colCounterparty";
            this.colCounterparty.OptionsColumn.AllowEdit = false;
            // 
            // colDealId
            // 
            this.colDealId.AppearanceCell.Options.UseTextOptions = true;
            this.colDealId.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colDealId.AppearanceHeader.Options.UseTextOptions = true;
            this.colDealId.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colDealId, "colDealId");
            this.colDealId.FieldName = "Deal_Id";
            this.colDealId.Name = "colDealId";
            this.colDealId.OptionsColumn.AllowEdit = false;
            // 
            // colCurrencyPair
            // 
            this.colCurrencyPair.AppearanceCell.Options.UseTextOptions = true;
            this.colCurrencyPair.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colCurrencyPair.AppearanceHeader.Options.UseTextOptions = true;
            this.colCurrencyPair.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colCurrencyPair, "colCurrencyPair");
            this.colCurrencyPair.FieldName = "Currency_Pair";
            this.colCurrencyPair.Name = "colCurrencyPair";
            this.colCurrencyPair.OptionsColumn.AllowEdit = false;
            // 
            // colAmount1
            // 
            this.colAmount1.AppearanceCell.Options.UseTextOptions = true;
            this.colAmount1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colAmount1.AppearanceHeader.Options.UseTextOptions = true;
            this.colAmount1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colAmount1, "colAmount1");
            this.colAmount1.FieldName = "Amount1";
            this.colAmount1.Name = "colAmount1";
            this.colAmount1.OptionsColumn.AllowEdit = false;
            // 
            // colAmount2
            // 
            this.colAmount2.AppearanceCell.Options.UseTextOptions = true;
            this.colAmount2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colAmount2.AppearanceHeader.Options.UseTextOptions = true;
            this.colAmount2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colAmount2, "colAmount2");
            this.colAmount2.FieldName = "Amount2";
            this.colAmount2.Name = "colAmount2";
            this.colAmount2.OptionsColumn.AllowEdit = false;
            // 
            // colMaturityDate
            // 
            this.colMaturityDate.AppearanceCell.Options.UseTextOptions = true;
            this.colMaturityDate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colMaturityDate.AppearanceHeader.Options.UseTextOptions = true;
            this.colMaturityDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colMaturityDate, "colMaturityDate");
            this.colMaturityDate.FieldName = "Maturity_Date";
            this.colMaturityDate.Name = "colMaturityDate";
            this.colMaturityDate.OptionsColumn.AllowEdit = false;
            // 
            // colRemainingDay
            // 
            this.colRemainingDay.AppearanceCell.Options.UseTextOptions = true;
            this.colRemainingDay.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRemainingDay.AppearanceHeader.Options.UseTextOptions = true;
            this.colRemainingDay.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colRemainingDay, "colRemainingDay");
            this.colRemainingDay.FieldName = "Remaining_Days";
            this.colRemainingDay.Name = "colRemainingDay";
            this.colRemainingDay.OptionsColumn.AllowEdit = false;
            // 
            // colisMarginFree
            // 
            this.colisMarginFree.AppearanceCell.Options.UseTextOptions = true;
            this.colisMarginFree.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colisMarginFree.AppearanceHeader.Options.UseTextOptions = true;
            this.colisMarginFree.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colisMarginFree, "colisMarginFree");
            this.colisMarginFree.FieldName = "Is_Margin_Free";
            this.colisMarginFree.Name = "colisMarginFree";
            this.colisMarginFree.OptionsColumn.AllowEdit = false;
            // 
            // colPrincipalAmount
            // 
            this.colPrincipalAmount.AppearanceCell.Options.UseTextOptions = true;
            this.colPrincipalAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colPrincipalAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.colPrincipalAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colPrincipalAmount, "colPrincipalAmount");
            this.colPrincipalAmount.FieldName = "Principal_Amount";
            this.colPrincipalAmount.Name = "colPrincipalAmount";
            this.colPrincipalAmount.OptionsColumn.AllowEdit = false;
            // 
            // colImpactAmount
            // 
            this.colImpactAmount.AppearanceCell.Options.UseTextOptions = true;
            this.colImpactAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colImpactAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.colImpactAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colImpactAmount, "colImpactAmount");
            this.colImpactAmount.FieldName = "Impact_Amount";
            this.colImpactAmount.Name = "colImpactAmount";
            this.colImpactAmount.OptionsColumn.AllowEdit = false;
            // 
            // colProfitLoss
            // 
            this.colProfitLoss.AppearanceCell.Options.UseTextOptions = true;
            this.colProfitLoss.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colProfitLoss.AppearanceHeader.Options.UseTextOptions = true;
            this.colProfitLoss.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colProfitLoss, "colProfitLoss");
            this.colProfitLoss.FieldName = "Profit_Loss";
            this.colProfitLoss.Name = "colProfitLoss";
            this.colProfitLoss.OptionsColumn.AllowEdit = false;
            // 
            // colPreSettlementAmount
            // 
            this.colPreSettlementAmount.AppearanceCell.Options.UseTextOptions = true;
            this.colPreSettlementAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colPreSettlementAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.colPreSettlementAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colPreSettlementAmount, "colPreSettlementAmount");
            this.colPreSettlementAmount.FieldName = "PreSettlementAmount";
            this.colPreSettlementAmount.Name = "colPreSettlementAmount";
            this.colPreSettlementAmount.OptionsColumn.AllowEdit = false;
            // 
            // colExternalId
            // 
            this.colExternalId.AppearanceCell.Options.UseTextOptions = true;
            this.colExternalId.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colExternalId.AppearanceHeader.Options.UseTextOptions = true;
            this.colExternalId.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colExternalId, "colExternalId");
            this.colExternalId.FieldName = "External_Id";
            this.colExternalId.Name = "colExternalId";
            this.colExternalId.OptionsColumn.AllowEdit = false;
            // 
            // colWarnsymbol
            // 
            this.colWarnsymbol.AppearanceCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("colWarnsymbol.AppearanceCell.ForeColor")));
            this.colWarnsymbol.AppearanceCell.Options.UseForeColor = true;
            this.colWarnsymbol.AppearanceCell.Options.UseTextOptions = true;
            this.colWarnsymbol.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colWarnsymbol, "colWarnsymbol");
            this.colWarnsymbol.FieldName = "WarnSymbol";
            this.colWarnsymbol.Name = "colWarnsymbol";
            // 
            // colInitialAmount
            // 
            this.colInitialAmount.AppearanceCell.Options.UseTextOptions = true;
            this.colInitialAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.colInitialAmount, "colInitialAmount");
            this.colInitialAmount.FieldName = "Initial_Amount";
            this.colInitialAmount.Name = "colInitialAmount";
            this.colInitialAmount.OptionsColumn.AllowEdit = false;
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButAdd,
            this.barButClose,
            this.barButStopOut});
            this.barManager1.MaxItemId = 5;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // barButAdd
            // 
            resources.ApplyResources(this.barButAdd, "barButAdd");
            this.barButAdd.Id = 2;
            this.barButAdd.Name = "barButAdd";
            this.barButAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButAdd_ItemClick);
            // 
            // barButClose
            // 
            resources.ApplyResources(this.barButClose, "barButClose");
            this.barButClose.Id = 3;
            this.barButClose.Name = "barButClose";
            this.barButClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButClose_ItemClick);
            // 
            // barButStopOut
            // 
            resources.ApplyResources(this.barButStopOut, "barButStopOut");
            this.barButStopOut.Id = 4;
            this.barButStopOut.Name = "barButStopOut";
            this.barButStopOut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButStopOut_ItemClick);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButClose),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButStopOut)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // DetailFrom
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "DetailFrom";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
