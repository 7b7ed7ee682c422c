namespace Brivalin.Plugin.Quariro.Rk.LimitMonitor.SettlementLimit
{
    partial class SettlementLimitDetailGUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettlementLimitDetailGUI));
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDealID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExternalID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCounterParty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPair = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmount1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmount2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDealDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMaturityDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsMarginFree = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrincipalAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colImpactAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ripbDisplyUsedlimit = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripbDisplyUsedlimit)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ripbDisplyUsedlimit});
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDealID,
            this.colExternalID,
            this.colCounterParty,
            this.colPair,
            this.colAmount1,
            this.colAmount2,
            this.colDealDate,
            this.colMaturityDate,
            this.colIsMarginFree,
            this.colPrincipalAmount,
            this.colImpactAmount});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.ReadOnly = true;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colDealID
            // 
            this.colDealID.AppearanceCell.Options.UseTextOptions = true;
            this.colDealID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colDealID.AppearanceHeader.Options.UseTextOptions = true;
            this.colDealID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colDealID, "colDealID");
            this.colDealID.FieldName = "DealID";
            this.colDealID.Name = "colDealID";
            this.colDealID.OptionsColumn.AllowEdit = false;
            // 
            // colExternalID
            // 
            this.colExternalID.AppearanceCell.Options.UseTextOptions = true;
            this.colExternalID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colExternalID.AppearanceHeader.Options.UseTextOptions = true;
            this.colExternalID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colExternalID, "colExternalID");
            this.colExternalID.FieldName = "ExternalID";
            this.colExternalID.Name = "colExternalID";
            this.colExternalID.OptionsColumn.AllowEdit = false;
            // 
            // colCounterParty
            // 
            this.colCounterParty.AppearanceCell.Options.UseTextOptions = true;
            this.colCounterParty.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colCounterParty.AppearanceHeader.Options.UseTextOptions = true;
            this.colCounterParty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colCounterParty, "colCounterParty");
            this.colCounterParty.FieldName = "CustomerShortname";
            this.colCounterParty.Name = "colCounterParty";
            this.colCounterParty.OptionsColumn.AllowEdit = false;
            // 
            // colPair
            // 
            this.colPair.AppearanceCell.Options.UseTextOptions = true;
            this.colPair.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colPair.AppearanceHeader.Options.UseTextOptions = true;
            this.colPair.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colPair, "colPair");
            this.colPair.FieldName = "Pair";
            this.colPair.Name = "colPair";
            this.colPair.OptionsColumn.AllowEdit = false;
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
            // colDealDate
            // 
            this.colDealDate.AppearanceCell.Options.UseTextOptions = true;
            this.colDealDate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colDealDate.AppearanceHeader.Options.UseTextOptions = true;
            this.colDealDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colDealDate, "colDealDate");
            this.colDealDate.FieldName = "DealDate";
            this.colDealDate.Name = "colDealDate";
            this.colDealDate.OptionsColumn.AllowEdit = false;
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
            // colIsMarginFree
            // 
            this.colIsMarginFree.AppearanceCell.Options.UseTextOptions = true;
            this.colIsMarginFree.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colIsMarginFree.AppearanceHeader.Options.UseTextOptions = true;
            this.colIsMarginFree.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colIsMarginFree, "colIsMarginFree");
            this.colIsMarginFree.FieldName = "IsMarginFree";
            this.colIsMarginFree.Name = "colIsMarginFree";
            this.colIsMarginFree.OptionsColumn.AllowEdit = false;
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
            // ripbDisplyUsedlimit
            // 
            this.ripbDisplyUsedlimit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.ripbDisplyUsedlimit.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.ripbDisplyUsedlimit.EndColor = System.Drawing.Color.Blue;
            this.ripbDisplyUsedlimit.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.ripbDisplyUsedlimit.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ripbDisplyUsedlimit.Name = "ripbDisplyUsedlimit";
            this.ripbDisplyUsedlimit.PercentView = false;
            this.ripbDisplyUsedlimit.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Broken;
            this.ripbDisplyUsedlimit.ReadOnly = true;
            this.ripbDisplyUsedlimit.ShowTitle = true;
            this.ripbDisplyUsedlimit.StartColor = System.Drawing.Color.Blue;
            this.ripbDisplyUsedlimit.Step = 1;
            this.ripbDisplyUsedlimit.UseParentBackground = true;
            // 
            // SettlementLimitDetailGUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Name = "SettlementLimitDetailGUI";
            this.ShowIcon = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripbDisplyUsedlimit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colDealID;
        private DevExpress.XtraGrid.Columns.GridColumn colExternalID;
        private DevExpress.XtraGrid.Columns.GridColumn colCounterParty;
        private DevExpress.XtraGrid.Columns.GridColumn colPair;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount1;
        private DevExpress.XtraGrid.Columns.GridColumn colMaturityDate;
        private DevExpress.XtraGrid.Columns.GridColumn colPrincipalAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colImpactAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount2;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar ripbDisplyUsedlimit;
        private DevExpress.XtraGrid.Columns.GridColumn colDealDate;
        private DevExpress.XtraGrid.Columns.GridColumn colIsMarginFree;
    }
}
