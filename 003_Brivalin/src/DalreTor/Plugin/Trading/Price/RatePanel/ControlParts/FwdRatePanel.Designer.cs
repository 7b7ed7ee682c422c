namespace Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.ControlParts {
    partial class FwdRatePanel {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FwdRatePanel));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnExpand = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lbcSpotBid = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lbcSpotAsk = new DevExpress.XtraEditors.LabelControl();
            this.lbcCcy1 = new DevExpress.XtraEditors.LabelControl();
            this.lbcCcy2 = new DevExpress.XtraEditors.LabelControl();
            this.lbcNull = new DevExpress.XtraEditors.LabelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.bgcTenor1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bgcBid1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.bgcAsk1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bgcTenor2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bgcBid2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bgcAsk2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gridControl1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(511, 301);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 9;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.btnExpand, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl1, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lbcSpotBid, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl3, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.lbcSpotAsk, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.lbcCcy1, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.lbcCcy2, 7, 0);
            this.tableLayoutPanel2.Controls.Add(this.lbcNull, 8, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(511, 25);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // btnExpand
            // 
            this.btnExpand.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnExpand.ImageIndex = 1;
            this.btnExpand.ImageList = this.imageCollection1;
            this.btnExpand.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopLeft;
            this.btnExpand.Location = new System.Drawing.Point(0, 2);
            this.btnExpand.Margin = new System.Windows.Forms.Padding(0);
            this.btnExpand.Name = "btnExpand";
            this.btnExpand.Size = new System.Drawing.Size(20, 20);
            this.btnExpand.TabIndex = 0;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "minus_white.png");
            this.imageCollection1.Images.SetKeyName(1, "plus2_.png");
            this.imageCollection1.Images.SetKeyName(2, "minus_black.png");
            this.imageCollection1.Images.SetKeyName(3, "add.png");
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(23, 5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(30, 14);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Spot:";
            // 
            // lbcSpotBid
            // 
            this.lbcSpotBid.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbcSpotBid.Location = new System.Drawing.Point(59, 5);
            this.lbcSpotBid.Name = "lbcSpotBid";
            this.lbcSpotBid.Size = new System.Drawing.Size(0, 14);
            this.lbcSpotBid.TabIndex = 2;
            this.lbcSpotBid.Text = "--";
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl3.Location = new System.Drawing.Point(65, 5);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(5, 14);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = "/";
            // 
            // lbcSpotAsk
            // 
            this.lbcSpotAsk.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbcSpotAsk.Location = new System.Drawing.Point(76, 5);
            this.lbcSpotAsk.Name = "lbcSpotAsk";
            this.lbcSpotAsk.Size = new System.Drawing.Size(0, 14);
            this.lbcSpotAsk.TabIndex = 4;
            this.lbcSpotAsk.Text = "--";
            // 
            // lbcCcy1
            // 
            this.lbcCcy1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbcCcy1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbcCcy1.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lbcCcy1.Location = new System.Drawing.Point(498, 5);
            this.lbcCcy1.Name = "lbcCcy1";
            this.lbcCcy1.Size = new System.Drawing.Size(0, 14);
            this.lbcCcy1.TabIndex = 5;
            // 
            // lbcCcy2
            // 
            this.lbcCcy2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbcCcy2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbcCcy2.Location = new System.Drawing.Point(501, 5);
            this.lbcCcy2.Margin = new System.Windows.Forms.Padding(0);
            this.lbcCcy2.Name = "lbcCcy2";
            this.lbcCcy2.Size = new System.Drawing.Size(0, 14);
            this.lbcCcy2.TabIndex = 6;
            // 
            // lbcNull
            // 
            this.lbcNull.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbcNull.Location = new System.Drawing.Point(504, 5);
            this.lbcNull.Name = "lbcNull";
            this.lbcNull.Size = new System.Drawing.Size(4, 14);
            this.lbcNull.TabIndex = 7;
            this.lbcNull.Text = " ";
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(3, 28);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1});
            this.gridControl1.Size = new System.Drawing.Size(505, 270);
            this.gridControl1.TabIndex = 1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.gridView1.Appearance.OddRow.Options.UseBackColor = true;
            this.gridView1.Appearance.OddRow.Options.UseForeColor = true;
            this.gridView1.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.bgcTenor1,
            this.bgcBid1,
            this.bgcAsk1,
            this.bgcTenor2,
            this.bgcBid2,
            this.bgcAsk2});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridView1.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridView1.OptionsView.EnableAppearanceOddRow = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.None;
            this.gridView1.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            // 
            // bgcTenor1
            // 
            this.bgcTenor1.AppearanceCell.Options.UseTextOptions = true;
            this.bgcTenor1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgcTenor1.AppearanceHeader.Options.UseTextOptions = true;
            this.bgcTenor1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgcTenor1.Caption = "Tenor";
            this.bgcTenor1.FieldName = "Tenor1";
            this.bgcTenor1.Name = "bgcTenor1";
            this.bgcTenor1.OptionsColumn.AllowEdit = false;
            this.bgcTenor1.OptionsColumn.AllowFocus = false;
            this.bgcTenor1.OptionsColumn.AllowMove = false;
            this.bgcTenor1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.bgcTenor1.OptionsFilter.AllowFilter = false;
            this.bgcTenor1.Visible = true;
            this.bgcTenor1.VisibleIndex = 0;
            this.bgcTenor1.Width = 60;
            // 
            // bgcBid1
            // 
            this.bgcBid1.AppearanceCell.Options.UseTextOptions = true;
            this.bgcBid1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bgcBid1.AppearanceHeader.Options.UseTextOptions = true;
            this.bgcBid1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgcBid1.Caption = "Bid";
            this.bgcBid1.ColumnEdit = this.repositoryItemButtonEdit1;
            this.bgcBid1.FieldName = "Bid1";
            this.bgcBid1.Name = "bgcBid1";
            this.bgcBid1.OptionsColumn.AllowEdit = false;
            this.bgcBid1.OptionsColumn.AllowFocus = false;
            this.bgcBid1.OptionsColumn.AllowMove = false;
            this.bgcBid1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.bgcBid1.OptionsFilter.AllowFilter = false;
            this.bgcBid1.Visible = true;
            this.bgcBid1.VisibleIndex = 1;
            this.bgcBid1.Width = 96;
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.Appearance.ForeColor = System.Drawing.Color.Black;
            this.repositoryItemButtonEdit1.Appearance.Options.UseForeColor = true;
            this.repositoryItemButtonEdit1.Appearance.Options.UseTextOptions = true;
            this.repositoryItemButtonEdit1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // bgcAsk1
            // 
            this.bgcAsk1.AppearanceCell.Options.UseTextOptions = true;
            this.bgcAsk1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bgcAsk1.AppearanceHeader.Options.UseTextOptions = true;
            this.bgcAsk1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgcAsk1.Caption = "Ask";
            this.bgcAsk1.ColumnEdit = this.repositoryItemButtonEdit1;
            this.bgcAsk1.FieldName = "Ask1";
            this.bgcAsk1.Name = "bgcAsk1";
            this.bgcAsk1.OptionsColumn.AllowEdit = false;
            this.bgcAsk1.OptionsColumn.AllowFocus = false;
            this.bgcAsk1.OptionsColumn.AllowMove = false;
            this.bgcAsk1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.bgcAsk1.OptionsFilter.AllowFilter = false;
            this.bgcAsk1.Visible = true;
            this.bgcAsk1.VisibleIndex = 2;
            this.bgcAsk1.Width = 96;
            // 
            // bgcTenor2
            // 
            this.bgcTenor2.AppearanceCell.Options.UseTextOptions = true;
            this.bgcTenor2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgcTenor2.AppearanceHeader.Options.UseTextOptions = true;
            this.bgcTenor2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgcTenor2.Caption = "Tenor";
            this.bgcTenor2.FieldName = "Tenor2";
            this.bgcTenor2.Name = "bgcTenor2";
            this.bgcTenor2.OptionsColumn.AllowEdit = false;
            this.bgcTenor2.OptionsColumn.AllowFocus = false;
            this.bgcTenor2.OptionsColumn.AllowMove = false;
            this.bgcTenor2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.bgcTenor2.OptionsFilter.AllowFilter = false;
            this.bgcTenor2.Visible = true;
            this.bgcTenor2.VisibleIndex = 3;
            this.bgcTenor2.Width = 60;
            // 
            // bgcBid2
            // 
            this.bgcBid2.AppearanceCell.Options.UseTextOptions = true;
            this.bgcBid2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bgcBid2.AppearanceHeader.Options.UseTextOptions = true;
            this.bgcBid2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgcBid2.Caption = "Bid";
            this.bgcBid2.ColumnEdit = this.repositoryItemButtonEdit1;
            this.bgcBid2.FieldName = "Bid2";
            this.bgcBid2.Name = "bgcBid2";
            this.bgcBid2.OptionsColumn.AllowEdit = false;
            this.bgcBid2.OptionsColumn.AllowFocus = false;
            this.bgcBid2.OptionsColumn.AllowMove = false;
            this.bgcBid2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.bgcBid2.OptionsFilter.AllowFilter = false;
            this.bgcBid2.Visible = true;
            this.bgcBid2.VisibleIndex = 4;
            this.bgcBid2.Width = 96;
            // 
            // bgcAsk2
            // 
            this.bgcAsk2.AppearanceCell.Options.UseTextOptions = true;
            this.bgcAsk2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bgcAsk2.AppearanceHeader.Options.UseTextOptions = true;
            this.bgcAsk2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgcAsk2.Caption = "Ask";
            this.bgcAsk2.ColumnEdit = this.repositoryItemButtonEdit1;
            this.bgcAsk2.FieldName = "Ask2";
            this.bgcAsk2.Name = "bgcAsk2";
            this.bgcAsk2.OptionsColumn.AllowEdit = false;
            this.bgcAsk2.OptionsColumn.AllowFocus = false;
            this.bgcAsk2.OptionsColumn.AllowMove = false;
            this.bgcAsk2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.bgcAsk2.OptionsFilter.AllowFilter = false;
            this.bgcAsk2.Visible = true;
            this.bgcAsk2.VisibleIndex = 5;
            this.bgcAsk2.Width = 96;
            // 
            // FwdRatePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FwdRatePanel";
            this.Size = new System.Drawing.Size(511, 301);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.SimpleButton btnExpand;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lbcSpotBid;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lbcSpotAsk;
        private DevExpress.XtraEditors.LabelControl lbcCcy1;
        private DevExpress.XtraEditors.LabelControl lbcCcy2;
        private DevExpress.XtraEditors.LabelControl lbcNull;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn bgcTenor1;
        private DevExpress.XtraGrid.Columns.GridColumn bgcBid1;
        private DevExpress.XtraGrid.Columns.GridColumn bgcAsk1;
        private DevExpress.XtraGrid.Columns.GridColumn bgcTenor2;
        private DevExpress.XtraGrid.Columns.GridColumn bgcBid2;
        private DevExpress.XtraGrid.Columns.GridColumn bgcAsk2;
    }
}
