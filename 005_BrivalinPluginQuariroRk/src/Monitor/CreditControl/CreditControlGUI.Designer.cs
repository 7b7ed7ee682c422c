namespace Brivalin.Plugin.Quariro.Rk.Monitor.CreditControl
{
    partial class CreditControlGUI
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        //
        //gridControl1/gridView1
        //
        private DevExpress.XtraGrid.GridControl gridControl1;		//DevExpress GridControl
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCounterparty;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCtpyType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFolder;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLimitCoverage;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCurrency;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAllocation;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colProfitLoss;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrincipalAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colImpactAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPreSettlementAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHoldLimit;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colWarnSymbol;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUser;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colColorFlag;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar mrepositoryItemProgressBar;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colremainMargin;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBranchName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colID;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;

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
        /// 必需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreditControlGUI));
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand8 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colUser = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCounterparty = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCtpyType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colBranchName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colFolder = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colLimitCoverage = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colCurrency = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAllocation = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colProfitLoss = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPrincipalAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colImpactAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPreSettlementAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colremainMargin = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colHoldLimit = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand7 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colColorFlag = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.mrepositoryItemProgressBar = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.colWarnSymbol = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colID = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mrepositoryItemProgressBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            //
            // gridControl1
            //
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.bandedGridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.mrepositoryItemProgressBar});
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView1});
            //
            // bandedGridView1
            //
            this.bandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand8,
            this.gridBand1,
            this.gridBand4,
            this.gridBand5,
            this.gridBand6,
            this.gridBand2,
            this.gridBand3,
            this.gridBand7});
            this.bandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colID,
            this.colUser,
            this.colHoldLimit,
            this.colAllocation,
            this.colCurrency,
            this.colCounterparty,
            this.colBranchName,
            this.colCtpyType,
            this.colFolder,
            this.colLimitCoverage,
            this.colColorFlag,
            this.colProfitLoss,
            this.colPrincipalAmount,
            this.colPreSettlementAmount,
            this.colWarnSymbol,
            this.colImpactAmount,
            this.colremainMargin});
            this.bandedGridView1.CustomizationFormBounds = new System.Drawing.Rectangle(834, 249, 225, 219);
            this.bandedGridView1.GridControl = this.gridControl1;
            resources.ApplyResources(this.bandedGridView1, "bandedGridView1");
            this.bandedGridView1.Name = "bandedGridView1";
            this.bandedGridView1.OptionsSelection.MultiSelect = true;
            this.bandedGridView1.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.bandedGridView1.OptionsView.ColumnAutoWidth = false;
            this.bandedGridView1.OptionsView.ShowGroupPanel = false;
            this.bandedGridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.bandedGridView1_CustomDrawCell);
            this.bandedGridView1.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.bandedGridView1RowStyle);
            this.bandedGridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bandedGridView1MouseDown);
            //
            // gridBand8
            //
            this.gridBand8.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridBand8.AppearanceHeader.GradientMode")));
            this.gridBand8.Columns.Add(this.colUser);
            this.gridBand8.Columns.Add(this.colCounterparty);
            this.gridBand8.Columns.Add(this.colCtpyType);
            this.gridBand8.Columns.Add(this.colBranchName);
            this.gridBand8.Columns.Add(this.colFolder);
            this.gridBand8.Columns.Add(this.colLimitCoverage);
            resources.ApplyResources(this.gridBand8, "gridBand8");
            this.gridBand8.VisibleIndex = 0;
            //
            // colUser
            //
            this.colUser.AppearanceCell.Options.UseTextOptions = true;
            this.colUser.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUser.AppearanceHeader.Options.UseTextOptions = true;
            this.colUser.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colUser, "colUser");
            this.colUser.FieldName = "User";
            this.colUser.Name = "colUser";
            this.colUser.OptionsColumn.AllowEdit = false;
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
            // colCtpyType
            //
            this.colCtpyType.AppearanceCell.Options.UseTextOptions = true;
            this.colCtpyType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colCtpyType.AppearanceHeader.Options.UseTextOptions = true;
            this.colCtpyType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colCtpyType, "colCtpyType");
            this.colCtpyType.FieldName = "CptyMode";
            this.colCtpyType.Name = "colCtpyType";
            this.colCtpyType.OptionsColumn.AllowEdit = false;
            //
            // colBranchName
            //
            this.colBranchName.AppearanceCell.Options.UseTextOptions = true;
            this.colBranchName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colBranchName.AppearanceHeader.Options.UseTextOptions = true;
            this.colBranchName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colBranchName, "colBranchName");
            this.colBranchName.FieldName = "BranchName";
            this.colBranchName.Name = "colBranchName";
            this.colBranchName.OptionsColumn.AllowEdit = false;
            //
            // colFolder
            //
            this.colFolder.AppearanceCell.Options.UseTextOptions = true;
            this.colFolder.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colFolder.AppearanceHeader.Options.UseTextOptions = true;
            this.colFolder.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colFolder, "colFolder");
            this.colFolder.FieldName = "Folder";
            this.colFolder.Name = "colFolder";
            this.colFolder.OptionsColumn.AllowEdit = false;
            //
            // colLimitCoverage
            //
            this.colLimitCoverage.AppearanceCell.Options.UseTextOptions = true;
            this.colLimitCoverage.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colLimitCoverage.AppearanceHeader.Options.UseTextOptions = true;
            this.colLimitCoverage.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colLimitCoverage, "colLimitCoverage");
            this.colLimitCoverage.FieldName = "LimitCoverage";
            this.colLimitCoverage.Name = "colLimitCoverage";
            this.colLimitCoverage.OptionsColumn.AllowEdit = false;
            //
            // gridBand1
            //
            resources.ApplyResources(this.gridBand1, "gridBand1");
            this.gridBand1.VisibleIndex = -1;
            //
            // gridBand4
            //
            resources.ApplyResources(this.gridBand4, "gridBand4");
            this.gridBand4.VisibleIndex = -1;
            //
            // gridBand5
            //
            this.gridBand5.Columns.Add(this.colCurrency);
            this.gridBand5.Columns.Add(this.colAllocation);
            resources.ApplyResources(this.gridBand5, "gridBand5");
            this.gridBand5.VisibleIndex = 1;
            //
            // colCurrency
            //
            this.colCurrency.AppearanceCell.Options.UseTextOptions = true;
            this.colCurrency.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colCurrency.AppearanceHeader.Options.UseTextOptions = true;
            this.colCurrency.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colCurrency, "colCurrency");
            this.colCurrency.FieldName = "Currency";
            this.colCurrency.Name = "colCurrency";
            this.colCurrency.OptionsColumn.AllowEdit = false;
            //
            // colAllocation
            //
            this.colAllocation.AppearanceCell.Options.UseTextOptions = true;
            this.colAllocation.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colAllocation.AppearanceHeader.Options.UseTextOptions = true;
            this.colAllocation.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colAllocation, "colAllocation");
            this.colAllocation.DisplayFormat.FormatString = "N2";
            this.colAllocation.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAllocation.FieldName = "CreditAllocation";
            this.colAllocation.Name = "colAllocation";
            this.colAllocation.OptionsColumn.AllowEdit = false;
            //
            // gridBand6
            //
            this.gridBand6.Columns.Add(this.colProfitLoss);
            this.gridBand6.Columns.Add(this.colPrincipalAmount);
            this.gridBand6.Columns.Add(this.colImpactAmount);
            this.gridBand6.Columns.Add(this.colPreSettlementAmount);
            resources.ApplyResources(this.gridBand6, "gridBand6");
            this.gridBand6.VisibleIndex = 2;
            //
            // colProfitLoss
            //
            this.colProfitLoss.AppearanceCell.Options.UseTextOptions = true;
            this.colProfitLoss.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colProfitLoss.AppearanceHeader.Options.UseTextOptions = true;
            this.colProfitLoss.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colProfitLoss, "colProfitLoss");
            this.colProfitLoss.FieldName = "ProfitLoss";
            this.colProfitLoss.Name = "colProfitLoss";
            this.colProfitLoss.OptionsColumn.AllowEdit = false;
            //
            // colPrincipalAmount
            //
            this.colPrincipalAmount.AppearanceCell.Options.UseTextOptions = true;
            this.colPrincipalAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colPrincipalAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.colPrincipalAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colPrincipalAmount, "colPrincipalAmount");
            this.colPrincipalAmount.DisplayFormat.FormatString = "N2";
            this.colPrincipalAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrincipalAmount.FieldName = "PrincipalAmount";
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
            this.colImpactAmount.DisplayFormat.FormatString = "N2";
            this.colImpactAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colImpactAmount.FieldName = "ImpactAmount";
            this.colImpactAmount.Name = "colImpactAmount";
            this.colImpactAmount.OptionsColumn.AllowEdit = false;
            //
            // colPreSettlementAmount
            //
            this.colPreSettlementAmount.AppearanceCell.Options.UseTextOptions = true;
            this.colPreSettlementAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colPreSettlementAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.colPreSettlementAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colPreSettlementAmount, "colPreSettlementAmount");
            this.colPreSettlementAmount.DisplayFormat.FormatString = "N2";
            this.colPreSettlementAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPreSettlementAmount.FieldName = "PreSettlementAmount";
            this.colPreSettlementAmount.Name = "colPreSettlementAmount";
            this.colPreSettlementAmount.OptionsColumn.AllowEdit = false;
            //
            // gridBand2
            //
            this.gridBand2.Columns.Add(this.colremainMargin);
            this.gridBand2.Columns.Add(this.colHoldLimit);
            resources.ApplyResources(this.gridBand2, "gridBand2");
            this.gridBand2.VisibleIndex = 3;
            //
            // colremainMargin
            //
            this.colremainMargin.AppearanceCell.Options.UseTextOptions = true;
            this.colremainMargin.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colremainMargin.AppearanceHeader.Options.UseTextOptions = true;
            this.colremainMargin.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colremainMargin, "colremainMargin");
            this.colremainMargin.DisplayFormat.FormatString = "N2";
            this.colremainMargin.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colremainMargin.FieldName = "RemainMargin";
            this.colremainMargin.Name = "colremainMargin";
            this.colremainMargin.OptionsColumn.AllowEdit = false;
            //
            // colHoldLimit
            //
            this.colHoldLimit.AppearanceCell.Options.UseTextOptions = true;
            this.colHoldLimit.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colHoldLimit.AppearanceHeader.Options.UseTextOptions = true;
            this.colHoldLimit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colHoldLimit, "colHoldLimit");
            this.colHoldLimit.FieldName = "HoldLimit";
            this.colHoldLimit.Name = "colHoldLimit";
            this.colHoldLimit.OptionsColumn.AllowEdit = false;
            //
            // gridBand3
            //
            resources.ApplyResources(this.gridBand3, "gridBand3");
            this.gridBand3.VisibleIndex = -1;
            //
            // gridBand7
            //
            this.gridBand7.Columns.Add(this.colColorFlag);
            this.gridBand7.Columns.Add(this.colWarnSymbol);
            resources.ApplyResources(this.gridBand7, "gridBand7");
            this.gridBand7.VisibleIndex = 4;
            //
            // colColorFlag
            //
            this.colColorFlag.AppearanceCell.Options.UseTextOptions = true;
            this.colColorFlag.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colColorFlag.AppearanceHeader.Options.UseTextOptions = true;
            this.colColorFlag.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colColorFlag, "colColorFlag");
            this.colColorFlag.ColumnEdit = this.mrepositoryItemProgressBar;
            this.colColorFlag.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colColorFlag.FieldName = "UseLimit";
            this.colColorFlag.Name = "colColorFlag";
            this.colColorFlag.OptionsColumn.AllowEdit = false;
            //
            // mrepositoryItemProgressBar
            //
            this.mrepositoryItemProgressBar.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.mrepositoryItemProgressBar.EndColor = System.Drawing.Color.Blue;
            this.mrepositoryItemProgressBar.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.mrepositoryItemProgressBar.LookAndFeel.UseDefaultLookAndFeel = false;
            this.mrepositoryItemProgressBar.Name = "mrepositoryItemProgressBar";
            this.mrepositoryItemProgressBar.PercentView = false;
            this.mrepositoryItemProgressBar.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
            this.mrepositoryItemProgressBar.ReadOnly = true;
            this.mrepositoryItemProgressBar.ShowTitle = true;
            this.mrepositoryItemProgressBar.StartColor = System.Drawing.Color.Blue;
            this.mrepositoryItemProgressBar.Step = 1;
            this.mrepositoryItemProgressBar.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.RepositoryItemProgressBarCustomDisplayText);
            //
            // colWarnSymbol
            //
            this.colWarnSymbol.AppearanceCell.ForeColor = System.Drawing.Color.Red;
            this.colWarnSymbol.AppearanceCell.Options.UseForeColor = true;
            this.colWarnSymbol.AppearanceCell.Options.UseTextOptions = true;
            this.colWarnSymbol.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colWarnSymbol.AppearanceHeader.Options.UseTextOptions = true;
            this.colWarnSymbol.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colWarnSymbol, "colWarnSymbol");
            this.colWarnSymbol.FieldName = "Warnsymbol";
            this.colWarnSymbol.Name = "colWarnSymbol";
            this.colWarnSymbol.OptionsColumn.AllowEdit = false;
            //
            // colID
            //
            resources.ApplyResources(this.colID, "colID");
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            this.colID.OptionsColumn.AllowEdit = false;
            //
            // dxErrorProvider1
            //
            this.dxErrorProvider1.ContainerControl = this;
            //
            // imageCollection1
            //
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            //
            // barManager1
            //
            this.barManager1.AllowCustomization = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1});
            this.barManager1.MaxItemId = 2;
            //
            // bar1
            //
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.FloatLocation = new System.Drawing.Point(228, 138);
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItem1, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar1.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar1, "bar1");
            //
            // barButtonItem1
            //
            resources.ApplyResources(this.barButtonItem1, "barButtonItem1");
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.ImageOptions.ImageIndex = ((int)(resources.GetObject("barButtonItem1.ImageOptions.ImageIndex")));
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            //
            // barDockControlTop
            //
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = null;
            //
            // barDockControlBottom
            //
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = null;
            //
            // barDockControlLeft
            //
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = null;
            //
            // barDockControlRight
            //
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = null;
            //
            // CreditControlGUI
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "CreditControlGUI";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.CreditLimitUILoad);
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.gridControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mrepositoryItemProgressBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
