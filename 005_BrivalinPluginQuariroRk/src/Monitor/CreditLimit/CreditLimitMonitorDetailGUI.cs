/*
 * A read-only detail window that shows a caller-supplied list of records in one DevExpress grid
 * with thirteen columns, each bound to a property by FieldName and sorted by deal id descending by
 * default. The list constructor chains to the parameterless one so InitializeComponent builds the
 * grid and loads the resource title first. Only then does it bind the data and append a suffix to
 * the title.
 */
using System.Collections;
using System.ComponentModel;
using DevExpress.XtraEditors;

namespace Brivalin.Plugin.Quariro.Rk.Monitor.CreditLimit
{
    public class CreditLimitMonitorDetailGUI : XtraForm
    {
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colCounterparty;
        /// <summary>
        /// The designer sorts the grid on this column in descending order, so the newest ids appear
        /// first.
        /// </summary>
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

        private IContainer components = null;

        public CreditLimitMonitorDetailGUI()

        {
            InitializeComponent();
        }

        /// <summary>
        /// The para array needs at least two entries, because only para[1] is read and a shorter
        /// array throws IndexOutOfRangeException.
        /// </summary>
        public CreditLimitMonitorDetailGUI(IList lt, params string[] para) : this()
        {
            BindGridView(lt);
            initTitle(para);
        }

        private void BindGridView(IList lt)
        {
            // Rows fill a column only when the list items expose a property matching its
            // FieldName, such as "CounterParty" or "DealId".
            gridControl1.DataSource = lt;

            foreach (DevExpress.XtraGrid.Columns.GridColumn col in gridView1.Columns)
            {
                col.OptionsColumn.AllowEdit = false;
                // BestFit sizes each column to its header and cell content, so it runs after the
                // data source is set.
                col.BestFit();
            }
        }

        private void initTitle(string[] str)
        {
            // The title keeps the resource-loaded text first: a Text of "Detail" with para
            // {"x","B1"} becomes "Detail-B1".
            Text = string.Format("{1}-{0}", str[1], Text);
        }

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
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            colCounterparty = new DevExpress.XtraGrid.Columns.GridColumn();
            colDealId = new DevExpress.XtraGrid.Columns.GridColumn();
            colCurrencyPair = new DevExpress.XtraGrid.Columns.GridColumn();
            colAmount1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colAmount2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colMaturityDate = new DevExpress.XtraGrid.Columns.GridColumn();
            colRemainingDay = new DevExpress.XtraGrid.Columns.GridColumn();
            colisMarginFree = new DevExpress.XtraGrid.Columns.GridColumn();
            colPrincipalAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            colImpactAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            colProfitLoss = new DevExpress.XtraGrid.Columns.GridColumn();
            colPreSettlementAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            colExternalId = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            SuspendLayout();
            // 
            // gridControl1
            // 
            resources.ApplyResources(gridControl1, "gridControl1");
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            // 
            // gridView1
            // 
            gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colCounterparty, colDealId, colCurrencyPair, colAmount1, colAmount2, colMaturityDate, colRemainingDay, colisMarginFree, colPrincipalAmount, colImpactAmount, colProfitLoss, colPreSettlementAmount, colExternalId });
            gridView1.CustomizationFormBounds = new System.Drawing.Rectangle(900, 408, 208, 177);
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            gridView1.OptionsSelection.MultiSelect = true;
            gridView1.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(colDealId, DevExpress.Data.ColumnSortOrder.Descending) });
            // 
            // colCounterparty
            // 
            colCounterparty.AppearanceCell.Options.UseTextOptions = true;
            colCounterparty.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            colCounterparty.AppearanceHeader.Options.UseTextOptions = true;
            colCounterparty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(colCounterparty, "colCounterparty");
            colCounterparty.FieldName = "CounterParty";
            colCounterparty.Name = "colCounterparty";
            colCounterparty.OptionsColumn.AllowEdit = false;
            // 
            // colDealId
            // 
            colDealId.AppearanceCell.Options.UseTextOptions = true;
            colDealId.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            colDealId.AppearanceHeader.Options.UseTextOptions = true;
            colDealId.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(colDealId, "colDealId");
            colDealId.FieldName = "DealId";
            colDealId.Name = "colDealId";
            colDealId.OptionsColumn.AllowEdit = false;
            // 
            // colCurrencyPair
            // 
            colCurrencyPair.AppearanceCell.Options.UseTextOptions = true;
            colCurrencyPair.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colCurrencyPair.AppearanceHeader.Options.UseTextOptions = true;
            colCurrencyPair.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(colCurrencyPair, "colCurrencyPair");
            colCurrencyPair.FieldName = "CurrencyPair";
            colCurrencyPair.Name = "colCurrencyPair";
            colCurrencyPair.OptionsColumn.AllowEdit = false;
            // 
            // colAmount1
            // 
            colAmount1.AppearanceCell.Options.UseTextOptions = true;
            colAmount1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            colAmount1.AppearanceHeader.Options.UseTextOptions = true;
            colAmount1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(colAmount1, "colAmount1");
            colAmount1.FieldName = "Amount1";
            colAmount1.Name = "colAmount1";
            colAmount1.OptionsColumn.AllowEdit = false;
            // 
            // colAmount2
            // 
            colAmount2.AppearanceCell.Options.UseTextOptions = true;
            colAmount2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            colAmount2.AppearanceHeader.Options.UseTextOptions = true;
            colAmount2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(colAmount2, "colAmount2");
            colAmount2.FieldName = "Amount2";
            colAmount2.Name = "colAmount2";
            colAmount2.OptionsColumn.AllowEdit = false;
            // 
            // colMaturityDate
            // 
            colMaturityDate.AppearanceCell.Options.UseTextOptions = true;
            colMaturityDate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            colMaturityDate.AppearanceHeader.Options.UseTextOptions = true;
            colMaturityDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(colMaturityDate, "colMaturityDate");
            colMaturityDate.FieldName = "MaturityDate";
            colMaturityDate.Name = "colMaturityDate";
            colMaturityDate.OptionsColumn.AllowEdit = false;
            // 
            // colRemainingDay
            // 
            colRemainingDay.AppearanceCell.Options.UseTextOptions = true;
            colRemainingDay.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colRemainingDay.AppearanceHeader.Options.UseTextOptions = true;
            colRemainingDay.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(colRemainingDay, "colRemainingDay");
            colRemainingDay.FieldName = "RemainingDays";
            colRemainingDay.Name = "colRemainingDay";
            colRemainingDay.OptionsColumn.AllowEdit = false;
            // 
            // colisMarginFree
            // 
            colisMarginFree.AppearanceCell.Options.UseTextOptions = true;
            colisMarginFree.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colisMarginFree.AppearanceHeader.Options.UseTextOptions = true;
            colisMarginFree.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(colisMarginFree, "colisMarginFree");
            colisMarginFree.FieldName = "IsMarginFree";
            colisMarginFree.Name = "colisMarginFree";
            colisMarginFree.OptionsColumn.AllowEdit = false;
            // 
            // colPrincipalAmount
            // 
            colPrincipalAmount.AppearanceCell.Options.UseTextOptions = true;
            colPrincipalAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            colPrincipalAmount.AppearanceHeader.Options.UseTextOptions = true;
            colPrincipalAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(colPrincipalAmount, "colPrincipalAmount");
            colPrincipalAmount.FieldName = "PrincipalAmount";
            colPrincipalAmount.Name = "colPrincipalAmount";
            colPrincipalAmount.OptionsColumn.AllowEdit = false;
            // 
            // colImpactAmount
            // 
            colImpactAmount.AppearanceCell.Options.UseTextOptions = true;
            colImpactAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            colImpactAmount.AppearanceHeader.Options.UseTextOptions = true;
            colImpactAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(colImpactAmount, "colImpactAmount");
            colImpactAmount.FieldName = "ImpactAmount";
            colImpactAmount.Name = "colImpactAmount";
            colImpactAmount.OptionsColumn.AllowEdit = false;
            // 
            // colProfitLoss
            // 
            colProfitLoss.AppearanceCell.Options.UseTextOptions = true;
            colProfitLoss.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            colProfitLoss.AppearanceHeader.Options.UseTextOptions = true;
            colProfitLoss.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(colProfitLoss, "colProfitLoss");
            colProfitLoss.FieldName = "ProfitLoss";
            colProfitLoss.Name = "colProfitLoss";
            colProfitLoss.OptionsColumn.AllowEdit = false;
            // 
            // colPreSettlementAmount
            // 
            colPreSettlementAmount.AppearanceCell.Options.UseTextOptions = true;
            colPreSettlementAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            colPreSettlementAmount.AppearanceHeader.Options.UseTextOptions = true;
            colPreSettlementAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(colPreSettlementAmount, "colPreSettlementAmount");
            colPreSettlementAmount.FieldName = "PreSettlementAmount";
            colPreSettlementAmount.Name = "colPreSettlementAmount";
            colPreSettlementAmount.OptionsColumn.AllowEdit = false;
            // 
            // colExternalId
            // 
            colExternalId.AppearanceCell.Options.UseTextOptions = true;
            colExternalId.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            colExternalId.AppearanceHeader.Options.UseTextOptions = true;
            colExternalId.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(colExternalId, "colExternalId");
            colExternalId.FieldName = "ExternalId";
            colExternalId.Name = "colExternalId";
            colExternalId.OptionsColumn.AllowEdit = false;
            // 
            // CreditLimitMonitorDetailGUI
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            Controls.Add(gridControl1);
            Name = "CreditLimitMonitorDetailGUI";
            ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
