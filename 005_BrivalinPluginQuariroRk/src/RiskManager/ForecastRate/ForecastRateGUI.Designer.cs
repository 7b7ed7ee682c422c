namespace Brivalin.Plugin.Quariro.Rk.RiskManager.ForecastRate
{
    partial class ForecastRateGUI
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ForecastRateGUI));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.sbUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.m_imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.sbAdd = new DevExpress.XtraEditors.SimpleButton();
            this.sbDelete = new DevExpress.XtraEditors.SimpleButton();
            this.sbResults = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.cbePair = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.sbSelect = new DevExpress.XtraEditors.SimpleButton();
            this.sbClear = new DevExpress.XtraEditors.SimpleButton();
            this.sbExport = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grPair = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grOneMonth = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grThreeMonth = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grSixMonth = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grOneYear = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grLastupdatetime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.lcMsg = new DevExpress.XtraEditors.LabelControl();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.sbInsertRatio = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_imageCollection)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbePair.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gridControl1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lcMsg, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 31);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(659, 379);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 6;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 121F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 121F));
            this.tableLayoutPanel3.Controls.Add(this.sbUpdate, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.sbAdd, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.sbDelete, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.sbResults, 5, 0);
            this.tableLayoutPanel3.Controls.Add(this.sbInsertRatio, 4, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 41);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(653, 32);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // sbUpdate
            // 
            this.sbUpdate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbUpdate.ImageIndex = 0;
            this.sbUpdate.ImageList = this.m_imageCollection;
            this.sbUpdate.Location = new System.Drawing.Point(98, 3);
            this.sbUpdate.Name = "sbUpdate";
            this.sbUpdate.Size = new System.Drawing.Size(89, 26);
            this.sbUpdate.TabIndex = 1;
            this.sbUpdate.Text = "修改";
            this.sbUpdate.Click += new System.EventHandler(this.sbUpdate_Click);
            // 
            // m_imageCollection
            // 
            this.m_imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("m_imageCollection.ImageStream")));
            this.m_imageCollection.Images.SetKeyName(0, "01660.ico");
            this.m_imageCollection.Images.SetKeyName(1, "00022.ico");
            this.m_imageCollection.Images.SetKeyName(2, "01088.ico");
            this.m_imageCollection.Images.SetKeyName(3, "00109.ico");
            this.m_imageCollection.Images.SetKeyName(4, "00108.ico");
            this.m_imageCollection.Images.SetKeyName(5, "00142.ico");
            // 
            // sbAdd
            // 
            this.sbAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbAdd.ImageIndex = 1;
            this.sbAdd.ImageList = this.m_imageCollection;
            this.sbAdd.Location = new System.Drawing.Point(3, 3);
            this.sbAdd.Name = "sbAdd";
            this.sbAdd.Size = new System.Drawing.Size(89, 26);
            this.sbAdd.TabIndex = 0;
            this.sbAdd.Text = "新增";
            this.sbAdd.Click += new System.EventHandler(this.sbAdd_Click);
            // 
            // sbDelete
            // 
            this.sbDelete.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbDelete.ImageIndex = 2;
            this.sbDelete.ImageList = this.m_imageCollection;
            this.sbDelete.Location = new System.Drawing.Point(193, 3);
            this.sbDelete.Name = "sbDelete";
            this.sbDelete.Size = new System.Drawing.Size(89, 26);
            this.sbDelete.TabIndex = 2;
            this.sbDelete.Text = "删除";
            this.sbDelete.Click += new System.EventHandler(this.sbDelete_Click);
            // 
            // sbResults
            // 
            this.sbResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbResults.Location = new System.Drawing.Point(535, 3);
            this.sbResults.Name = "sbResults";
            this.sbResults.Size = new System.Drawing.Size(115, 26);
            this.sbResults.TabIndex = 3;
            this.sbResults.Text = "生成预测结果";
            this.sbResults.Click += new System.EventHandler(this.sbResults_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 6;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Controls.Add(this.cbePair, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.sbSelect, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.sbClear, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.sbExport, 5, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(653, 32);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // cbePair
            // 
            this.cbePair.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cbePair.Location = new System.Drawing.Point(98, 6);
            this.cbePair.Name = "cbePair";
            this.cbePair.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbePair.Size = new System.Drawing.Size(89, 20);
            this.cbePair.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl1.Location = new System.Drawing.Point(52, 9);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(40, 14);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "货币对:";
            // 
            // sbSelect
            // 
            this.sbSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbSelect.ImageIndex = 3;
            this.sbSelect.ImageList = this.m_imageCollection;
            this.sbSelect.Location = new System.Drawing.Point(371, 3);
            this.sbSelect.Name = "sbSelect";
            this.sbSelect.Size = new System.Drawing.Size(89, 26);
            this.sbSelect.TabIndex = 2;
            this.sbSelect.Text = "查询";
            this.sbSelect.Click += new System.EventHandler(this.sbSelect_Click);
            // 
            // sbClear
            // 
            this.sbClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbClear.ImageIndex = 4;
            this.sbClear.ImageList = this.m_imageCollection;
            this.sbClear.Location = new System.Drawing.Point(466, 3);
            this.sbClear.Name = "sbClear";
            this.sbClear.Size = new System.Drawing.Size(89, 26);
            this.sbClear.TabIndex = 3;
            this.sbClear.Text = "清空";
            this.sbClear.Click += new System.EventHandler(this.sbClear_Click);
            // 
            // sbExport
            // 
            this.sbExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbExport.ImageIndex = 5;
            this.sbExport.ImageList = this.m_imageCollection;
            this.sbExport.Location = new System.Drawing.Point(561, 3);
            this.sbExport.Name = "sbExport";
            this.sbExport.Size = new System.Drawing.Size(89, 26);
            this.sbExport.TabIndex = 4;
            this.sbExport.Text = "导出";
            this.sbExport.Click += new System.EventHandler(this.sbExport_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(3, 79);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            this.gridControl1.Size = new System.Drawing.Size(653, 277);
            this.gridControl1.TabIndex = 3;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grPair,
            this.grOneMonth,
            this.grThreeMonth,
            this.grSixMonth,
            this.grOneYear,
            this.grLastupdatetime});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            this.gridView1.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView1_RowCellStyle);
            // 
            // grPair
            // 
            this.grPair.Caption = "货币对";
            this.grPair.FieldName = "Pair";
            this.grPair.Name = "grPair";
            this.grPair.OptionsColumn.AllowEdit = false;
            this.grPair.Visible = true;
            this.grPair.VisibleIndex = 0;
            // 
            // grOneMonth
            // 
            this.grOneMonth.Caption = "1M";
            this.grOneMonth.FieldName = "OneMonth";
            this.grOneMonth.Name = "grOneMonth";
            this.grOneMonth.Visible = true;
            this.grOneMonth.VisibleIndex = 1;
            // 
            // grThreeMonth
            // 
            this.grThreeMonth.Caption = "3M";
            this.grThreeMonth.FieldName = "ThreeMonth";
            this.grThreeMonth.Name = "grThreeMonth";
            this.grThreeMonth.Visible = true;
            this.grThreeMonth.VisibleIndex = 2;
            // 
            // grSixMonth
            // 
            this.grSixMonth.Caption = "6M";
            this.grSixMonth.FieldName = "SixMonth";
            this.grSixMonth.Name = "grSixMonth";
            this.grSixMonth.Visible = true;
            this.grSixMonth.VisibleIndex = 3;
            // 
            // grOneYear
            // 
            this.grOneYear.Caption = "1Y";
            this.grOneYear.FieldName = "OneYear";
            this.grOneYear.Name = "grOneYear";
            this.grOneYear.Visible = true;
            this.grOneYear.VisibleIndex = 4;
            // 
            // grLastupdatetime
            // 
            this.grLastupdatetime.Caption = "最后更新时间";
            this.grLastupdatetime.ColumnEdit = this.repositoryItemTextEdit1;
            this.grLastupdatetime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.grLastupdatetime.FieldName = "Lastupdatetime";
            this.grLastupdatetime.Name = "grLastupdatetime";
            this.grLastupdatetime.OptionsColumn.AllowEdit = false;
            this.grLastupdatetime.Visible = true;
            this.grLastupdatetime.VisibleIndex = 5;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // lcMsg
            // 
            this.lcMsg.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lcMsg.Location = new System.Drawing.Point(3, 362);
            this.lcMsg.Name = "lcMsg";
            this.lcMsg.Size = new System.Drawing.Size(383, 14);
            this.lcMsg.TabIndex = 4;
            // 
            // sbInsertRatio
            // 
            this.sbInsertRatio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbInsertRatio.Location = new System.Drawing.Point(414, 3);
            this.sbInsertRatio.Name = "sbInsertRatio";
            this.sbInsertRatio.Size = new System.Drawing.Size(115, 26);
            this.sbInsertRatio.TabIndex = 4;
            this.sbInsertRatio.Text = "生成预测利率";
            this.sbInsertRatio.Click += new System.EventHandler(this.sbInsertRatio_Click);
            // 
            // ForecastRateGUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ForecastRateGUI";
            this.Size = new System.Drawing.Size(659, 410);
            this.Load += new System.EventHandler(this.ForecastRateGUI_Load);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_imageCollection)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbePair.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.ComboBoxEdit cbePair;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton sbSelect;
        private DevExpress.XtraEditors.SimpleButton sbClear;
        private DevExpress.XtraEditors.SimpleButton sbExport;
        private DevExpress.XtraEditors.SimpleButton sbUpdate;
        private DevExpress.XtraEditors.SimpleButton sbAdd;
        private DevExpress.XtraEditors.SimpleButton sbDelete;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn grPair;
        private DevExpress.XtraGrid.Columns.GridColumn grOneMonth;
        private DevExpress.XtraGrid.Columns.GridColumn grThreeMonth;
        private DevExpress.XtraGrid.Columns.GridColumn grSixMonth;
        private DevExpress.XtraGrid.Columns.GridColumn grOneYear;
        private DevExpress.XtraGrid.Columns.GridColumn grLastupdatetime;
        private DevExpress.XtraEditors.LabelControl lcMsg;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.Utils.ImageCollection m_imageCollection;
        private DevExpress.XtraEditors.SimpleButton sbResults;
        private DevExpress.XtraEditors.SimpleButton sbInsertRatio;
    }
}
