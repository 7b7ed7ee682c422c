/*
 * Shows a list of rows with counterparty, deal, currency pair and amount fields in a read-only
 * DevExpress grid dialog. The list constructor first runs InitializeComponent, then binds the
 * list, sizes every column to its content and adds a suffix to the caption. The grid sorts by
 * DealId descending and allows selecting several cells at once.
 */
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
namespace Brivalin.Plugin.Quariro.Rk.Monitor.CreditControl
{
    /// <summary>
    /// CreditLimitMonitorDetailGUI类
    /// </summary>
    public class CreditLimitMonitorDetailGUI : DevExpress.XtraEditors.XtraForm
    {
        #region Designer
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
        private DevExpress.XtraGrid.Columns.GridColumn colUser1;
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreditLimitMonitorDetailGUI));
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCounterparty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUser1 = new DevExpress.XtraGrid.Columns.GridColumn();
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
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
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
            this.colUser1,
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
            this.colExternalId});
            this.gridView1.CustomizationFormBounds = new System.Drawing.Rectangle(900, 408, 208, 177);
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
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
            // colUser1
            // 
            this.colUser1.AppearanceCell.Options.UseTextOptions = true;
            this.colUser1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colUser1.AppearanceHeader.Options.UseTextOptions = true;
            this.colUser1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colUser1, "colUser1");
            this.colUser1.FieldName = "User1";
            this.colUser1.Name = "colUser1";
            this.colUser1.OptionsColumn.AllowEdit = false;
            // 
            // colDealId
            // 
            this.colDealId.AppearanceCell.Options.UseTextOptions = true;
            this.colDealId.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colDealId.AppearanceHeader.Options.UseTextOptions = true;
            this.colDealId.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colDealId, "colDealId");
            this.colDealId.FieldName = "DealId";
            this.colDealId.Name = "colDealId";
            this.colDealId.OptionsColumn.AllowEdit = false;
            // 
            // colCurrencyPair
            // 
            this.colCurrencyPair.AppearanceCell.Options.UseTextOptions = true;
            this.colCurrencyPair.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCurrencyPair.AppearanceHeader.Options.UseTextOptions = true;
            this.colCurrencyPair.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colCurrencyPair, "colCurrencyPair");
            this.colCurrencyPair.FieldName = "CurrencyPair";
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
            this.colMaturityDate.FieldName = "MaturityDate";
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
            this.colRemainingDay.FieldName = "RemainingDays";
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
            this.colisMarginFree.FieldName = "IsMarginFree";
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
            this.colImpactAmount.FieldName = "ImpactAmount";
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
            this.colProfitLoss.FieldName = "ProfitLoss";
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
            this.colExternalId.FieldName = "ExternalId";
            this.colExternalId.Name = "colExternalId";
            this.colExternalId.OptionsColumn.AllowEdit = false;
            // 
            // CreditLimitMonitorDetailGUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.gridControl1);
            this.Name = "CreditLimitMonitorDetailGUI";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion

        public CreditLimitMonitorDetailGUI()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// para must hold at least two strings because initTitle reads the second; passing fewer
        /// throws IndexOutOfRangeException.
        /// </summary>
        public CreditLimitMonitorDetailGUI(IList lt, params string[] para)
            : this()
        {
            BindGridView(lt);
            initTitle(para);
        }

        private void BindGridView(IList lt)
        {
            // Each column reads the item property named in its FieldName, such as DealId or
            // RemainingDays.
            gridControl1.DataSource = lt;
            foreach (GridColumn gc in gridView1.Columns)
            {
                // Repeats the designer setting so no column of the view can be edited.
                gc.OptionsColumn.AllowEdit = false;
                // BestFit runs after the data source is set, so widths fit the bound values as
                // well as the headers.
                gc.BestFit();
            }
        }

        private void initTitle(string[] str)
        {
            // Appends the second argument to the caption loaded from resources; with Text "Detail"
            // and para {"A","B"}, the title becomes "Detail-B", and only para[1] is used.
            this.Text = string.Format("{1}-{0}", str[1], this.Text);
        }
    }
}
