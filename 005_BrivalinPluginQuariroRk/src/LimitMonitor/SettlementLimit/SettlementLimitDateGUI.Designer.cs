namespace Brivalin.Plugin.Quariro.Rk.LimitMonitor.SettlementLimit
{
    partial class SettlementLimitDateGUI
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettlementLimitDateGUI));
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRiskDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCounterParty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCounterpartyMode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFolder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLimitCoverage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCurrency = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAlloctedAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUsedAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemainAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUsedLimit = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.colID,
            this.colRiskDate,
            this.colCounterParty,
            this.colCounterpartyMode,
            this.colFolder,
            this.colLimitCoverage,
            this.colCurrency,
            this.colAlloctedAmount,
            this.colUsedAmount,
            this.colRemainAmount,
            this.colUsedLimit});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.ReadOnly = true;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseDown);
            // 
            // colID
            // 
            resources.ApplyResources(this.colID, "colID");
            this.colID.FieldName = "Id";
            this.colID.Name = "colID";
            this.colID.OptionsColumn.AllowEdit = false;
            // 
            // colRiskDate
            // 
            this.colRiskDate.AppearanceCell.Options.UseTextOptions = true;
            this.colRiskDate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colRiskDate.AppearanceHeader.Options.UseTextOptions = true;
            this.colRiskDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colRiskDate, "colRiskDate");
            this.colRiskDate.FieldName = "RiskDate";
            this.colRiskDate.Name = "colRiskDate";
            this.colRiskDate.OptionsColumn.AllowEdit = false;
            // 
            // colCounterParty
            // 
            this.colCounterParty.AppearanceCell.Options.UseTextOptions = true;
            this.colCounterParty.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colCounterParty.AppearanceHeader.Options.UseTextOptions = true;
            this.colCounterParty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colCounterParty, "colCounterParty");
            this.colCounterParty.FieldName = "CustomerShortnameCoverage";
            this.colCounterParty.Name = "colCounterParty";
            this.colCounterParty.OptionsColumn.AllowEdit = false;
            // 
            // colCounterpartyMode
            // 
            this.colCounterpartyMode.AppearanceCell.Options.UseTextOptions = true;
            this.colCounterpartyMode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colCounterpartyMode.AppearanceHeader.Options.UseTextOptions = true;
            this.colCounterpartyMode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colCounterpartyMode, "colCounterpartyMode");
            this.colCounterpartyMode.FieldName = "RefmodeCustomer";
            this.colCounterpartyMode.Name = "colCounterpartyMode";
            this.colCounterpartyMode.OptionsColumn.AllowEdit = false;
            // 
            // colFolder
            // 
            this.colFolder.AppearanceCell.Options.UseTextOptions = true;
            this.colFolder.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colFolder.AppearanceHeader.Options.UseTextOptions = true;
            this.colFolder.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colFolder, "colFolder");
            this.colFolder.FieldName = "FolderShortnameCoverage";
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
            this.colLimitCoverage.FieldName = "SettlementlimitcoverageSn";
            this.colLimitCoverage.Name = "colLimitCoverage";
            this.colLimitCoverage.OptionsColumn.AllowEdit = false;
            // 
            // colCurrency
            // 
            this.colCurrency.AppearanceCell.Options.UseTextOptions = true;
            this.colCurrency.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colCurrency.AppearanceHeader.Options.UseTextOptions = true;
            this.colCurrency.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colCurrency, "colCurrency");
            this.colCurrency.FieldName = "CurrencyShortname";
            this.colCurrency.Name = "colCurrency";
            this.colCurrency.OptionsColumn.AllowEdit = false;
            // 
            // colAlloctedAmount
            // 
            this.colAlloctedAmount.AppearanceCell.Options.UseTextOptions = true;
            this.colAlloctedAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colAlloctedAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.colAlloctedAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colAlloctedAmount, "colAlloctedAmount");
            this.colAlloctedAmount.FieldName = "Allocatedamount";
            this.colAlloctedAmount.Name = "colAlloctedAmount";
            this.colAlloctedAmount.OptionsColumn.AllowEdit = false;
            // 
            // colUsedAmount
            // 
            this.colUsedAmount.AppearanceCell.Options.UseTextOptions = true;
            this.colUsedAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colUsedAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.colUsedAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colUsedAmount, "colUsedAmount");
            this.colUsedAmount.FieldName = "Usedamount";
            this.colUsedAmount.Name = "colUsedAmount";
            this.colUsedAmount.OptionsColumn.AllowEdit = false;
            // 
            // colRemainAmount
            // 
            this.colRemainAmount.AppearanceCell.Options.UseTextOptions = true;
            this.colRemainAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colRemainAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.colRemainAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colRemainAmount, "colRemainAmount");
            this.colRemainAmount.FieldName = "RemainingMargin";
            this.colRemainAmount.Name = "colRemainAmount";
            this.colRemainAmount.OptionsColumn.AllowEdit = false;
            // 
            // colUsedLimit
            // 
            this.colUsedLimit.AppearanceCell.Options.UseTextOptions = true;
            this.colUsedLimit.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colUsedLimit.AppearanceHeader.Options.UseTextOptions = true;
            this.colUsedLimit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colUsedLimit, "colUsedLimit");
            this.colUsedLimit.ColumnEdit = this.ripbDisplyUsedlimit;
            this.colUsedLimit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colUsedLimit.FieldName = "UsedLimit";
            this.colUsedLimit.Name = "colUsedLimit";
            this.colUsedLimit.OptionsColumn.AllowEdit = false;
            // 
            // ripbDisplyUsedlimit
            // 
            this.ripbDisplyUsedlimit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.ripbDisplyUsedlimit.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.ripbDisplyUsedlimit.EndColor = System.Drawing.Color.Blue;
            this.ripbDisplyUsedlimit.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.ripbDisplyUsedlimit.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ripbDisplyUsedlimit.Name = "ripbDisplyUsedlimit";
            this.ripbDisplyUsedlimit.PercentView = false;
            this.ripbDisplyUsedlimit.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
            this.ripbDisplyUsedlimit.ReadOnly = true;
            this.ripbDisplyUsedlimit.ShowTitle = true;
            this.ripbDisplyUsedlimit.StartColor = System.Drawing.Color.Blue;
            this.ripbDisplyUsedlimit.Step = 1;
            this.ripbDisplyUsedlimit.UseParentBackground = true;
            this.ripbDisplyUsedlimit.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.ripbDisplyUsedlimit_CustomDisplayText);
            // 
            // SettlementLimitDateGUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Name = "SettlementLimitDateGUI";
            this.ShowIcon = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripbDisplyUsedlimit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
