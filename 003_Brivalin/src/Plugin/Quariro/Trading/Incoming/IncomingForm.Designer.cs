namespace Brivalin.Plugin.Quariro.Trading.Incoming
{
    partial class IncomingForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IncomingForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gcIncomingDeals = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcInstrument = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnDeal = new Brivalin.YG.Plugin.Trading.FX.ComControl.MyBtn3();
            this.btnClose = new Brivalin.YG.Plugin.Trading.FX.ComControl.MyBtn3();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcIncomingDeals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 99F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 112F));
            this.tableLayoutPanel1.Controls.Add(this.gcIncomingDeals, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnDeal, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnClose, 2, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 89.4958F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.5042F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(662, 238);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // gcIncomingDeals
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.gcIncomingDeals, 3);
            this.gcIncomingDeals.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcIncomingDeals.Location = new System.Drawing.Point(3, 3);
            this.gcIncomingDeals.MainView = this.gridView1;
            this.gcIncomingDeals.Name = "gcIncomingDeals";
            this.gcIncomingDeals.Size = new System.Drawing.Size(656, 206);
            this.gcIncomingDeals.TabIndex = 1;
            this.gcIncomingDeals.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcDescription,
            this.gcInstrument});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView1.GridControl = this.gcIncomingDeals;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowColumnHeaders = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gcDescription
            // 
            this.gcDescription.Caption = "Description";
            this.gcDescription.FieldName = "Description";
            this.gcDescription.Name = "gcDescription";
            this.gcDescription.Visible = true;
            this.gcDescription.VisibleIndex = 1;
            // 
            // gcInstrument
            // 
            this.gcInstrument.Caption = "Instrument";
            this.gcInstrument.FieldName = "Instrument";
            this.gcInstrument.Name = "gcInstrument";
            this.gcInstrument.Visible = true;
            this.gcInstrument.VisibleIndex = 0;
            // 
            // btnDeal
            // 
            this.btnDeal.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnDeal.Location = new System.Drawing.Point(451, 212);
            this.btnDeal.Margin = new System.Windows.Forms.Padding(0);
            this.btnDeal.Name = "btnDeal";
            this.btnDeal.Size = new System.Drawing.Size(87, 22);
            this.btnDeal.TabIndex = 4;
            this.btnDeal.Text = "Pick Up";
            this.btnDeal.Click += new System.EventHandler(this.btnDeal_Click);
            // 
            // btnClose
            // 
            this.btnClose.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.btnClose.Location = new System.Drawing.Point(550, 212);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(87, 22);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // IncomingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(662, 238);
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("IncomingForm.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.Name = "IncomingForm";
            this.Opacity = 0D;
            this.ShowInTaskbar = false;
            this.Text = "Incoming Deals";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IncomingForm_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcIncomingDeals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraGrid.GridControl gcIncomingDeals;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gcInstrument;
        private DevExpress.XtraGrid.Columns.GridColumn gcDescription;
        private System.Windows.Forms.Timer timer1;
        private Brivalin.YG.Plugin.Trading.FX.ComControl.MyBtn3 btnDeal;
        private Brivalin.YG.Plugin.Trading.FX.ComControl.MyBtn3 btnClose;
    }
}
