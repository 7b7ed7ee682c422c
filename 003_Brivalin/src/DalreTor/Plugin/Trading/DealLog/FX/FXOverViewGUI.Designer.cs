namespace Brivalin.DalreTor.Plugin.Trading.DealLog.FX {
    partial class FXOverViewGUI {

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gc_deal_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_FatherExecId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_typeOfEvent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_Pair = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_dealCurreny = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_DealSide = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_Amount1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_Amount2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_Customer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_MaturityDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_SpotRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_FwdPoint = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_AllInRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_PL = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(1130, 292);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gc_deal_id,
            this.gc_FatherExecId,
            this.gc_typeOfEvent,
            this.gc_Pair,
            this.gc_dealCurreny,
            this.gc_DealSide,
            this.gc_Amount1,
            this.gc_Amount2,
            this.gc_Customer,
            this.gc_MaturityDate,
            this.gc_SpotRate,
            this.gc_FwdPoint,
            this.gc_AllInRate,
            this.gc_PL});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView1_CustomDrawCell);
            // 
            // gc_deal_id
            // 
            this.gc_deal_id.Caption = "DealID";
            this.gc_deal_id.FieldName = "ExecID";
            this.gc_deal_id.Name = "gc_deal_id";
            this.gc_deal_id.OptionsColumn.AllowEdit = false;
            this.gc_deal_id.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gc_deal_id.OptionsColumn.AllowMove = false;
            this.gc_deal_id.OptionsColumn.ReadOnly = true;
            this.gc_deal_id.Visible = true;
            this.gc_deal_id.VisibleIndex = 0;
            // 
            // gc_FatherExecId
            // 
            this.gc_FatherExecId.Caption = "FatherExecId";
            this.gc_FatherExecId.FieldName = "FatherExecId";
            this.gc_FatherExecId.Name = "gc_FatherExecId";
            this.gc_FatherExecId.OptionsColumn.AllowEdit = false;
            this.gc_FatherExecId.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gc_FatherExecId.OptionsColumn.AllowMove = false;
            this.gc_FatherExecId.OptionsColumn.ReadOnly = true;
            this.gc_FatherExecId.Visible = true;
            this.gc_FatherExecId.VisibleIndex = 1;
            // 
            // gc_typeOfEvent
            // 
            this.gc_typeOfEvent.Caption = "TypeOfEvent";
            this.gc_typeOfEvent.FieldName = "TypeOfEvent";
            this.gc_typeOfEvent.Name = "gc_typeOfEvent";
            this.gc_typeOfEvent.OptionsColumn.AllowEdit = false;
            this.gc_typeOfEvent.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gc_typeOfEvent.OptionsColumn.AllowMove = false;
            this.gc_typeOfEvent.OptionsColumn.ReadOnly = true;
            this.gc_typeOfEvent.Visible = true;
            this.gc_typeOfEvent.VisibleIndex = 2;
            // 
            // gc_Pair
            // 
            this.gc_Pair.Caption = "Pair";
            this.gc_Pair.FieldName = "Symbol";
            this.gc_Pair.Name = "gc_Pair";
            this.gc_Pair.OptionsColumn.AllowEdit = false;
            this.gc_Pair.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gc_Pair.OptionsColumn.AllowMove = false;
            this.gc_Pair.OptionsColumn.ReadOnly = true;
            this.gc_Pair.Visible = true;
            this.gc_Pair.VisibleIndex = 3;
            // 
            // gc_dealCurreny
            // 
            this.gc_dealCurreny.Caption = "DealCurreny";
            this.gc_dealCurreny.FieldName = "Currency";
            this.gc_dealCurreny.Name = "gc_dealCurreny";
            this.gc_dealCurreny.OptionsColumn.AllowEdit = false;
            this.gc_dealCurreny.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gc_dealCurreny.OptionsColumn.AllowMove = false;
            this.gc_dealCurreny.OptionsColumn.ReadOnly = true;
            this.gc_dealCurreny.Visible = true;
            this.gc_dealCurreny.VisibleIndex = 4;
            // 
            // gc_DealSide
            // 
            this.gc_DealSide.Caption = "DealSide";
            this.gc_DealSide.FieldName = "BaseDirection";
            this.gc_DealSide.Name = "gc_DealSide";
            this.gc_DealSide.OptionsColumn.AllowEdit = false;
            this.gc_DealSide.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gc_DealSide.OptionsColumn.AllowMove = false;
            this.gc_DealSide.OptionsColumn.ReadOnly = true;
            this.gc_DealSide.Visible = true;
            this.gc_DealSide.VisibleIndex = 5;
            // 
            // gc_Amount1
            // 
            this.gc_Amount1.Caption = "Amount1";
            this.gc_Amount1.DisplayFormat.FormatString = "N2";
            this.gc_Amount1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc_Amount1.FieldName = "LastQty";
            this.gc_Amount1.Name = "gc_Amount1";
            this.gc_Amount1.OptionsColumn.AllowEdit = false;
            this.gc_Amount1.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gc_Amount1.OptionsColumn.AllowMove = false;
            this.gc_Amount1.OptionsColumn.ReadOnly = true;
            this.gc_Amount1.Visible = true;
            this.gc_Amount1.VisibleIndex = 6;
            // 
            // gc_Amount2
            // 
            this.gc_Amount2.Caption = "Amount2";
            this.gc_Amount2.DisplayFormat.FormatString = "N2";
            this.gc_Amount2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc_Amount2.FieldName = "CalculatedCcyLastQty";
            this.gc_Amount2.Name = "gc_Amount2";
            this.gc_Amount2.OptionsColumn.AllowEdit = false;
            this.gc_Amount2.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gc_Amount2.OptionsColumn.AllowMove = false;
            this.gc_Amount2.OptionsColumn.ReadOnly = true;
            this.gc_Amount2.Visible = true;
            this.gc_Amount2.VisibleIndex = 7;
            // 
            // gc_Customer
            // 
            this.gc_Customer.Caption = "Customer";
            this.gc_Customer.Name = "gc_Customer";
            this.gc_Customer.OptionsColumn.AllowEdit = false;
            this.gc_Customer.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gc_Customer.OptionsColumn.AllowMove = false;
            this.gc_Customer.OptionsColumn.ReadOnly = true;
            // 
            // gc_MaturityDate
            // 
            this.gc_MaturityDate.Caption = "MaturityDate";
            this.gc_MaturityDate.FieldName = "SettlDate";
            this.gc_MaturityDate.Name = "gc_MaturityDate";
            this.gc_MaturityDate.OptionsColumn.AllowEdit = false;
            this.gc_MaturityDate.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gc_MaturityDate.OptionsColumn.AllowMove = false;
            this.gc_MaturityDate.OptionsColumn.ReadOnly = true;
            this.gc_MaturityDate.Visible = true;
            this.gc_MaturityDate.VisibleIndex = 8;
            // 
            // gc_SpotRate
            // 
            this.gc_SpotRate.Caption = "SpotRate";
            this.gc_SpotRate.DisplayFormat.FormatString = "N4";
            this.gc_SpotRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc_SpotRate.FieldName = "LastSpotRate";
            this.gc_SpotRate.Name = "gc_SpotRate";
            this.gc_SpotRate.OptionsColumn.AllowEdit = false;
            this.gc_SpotRate.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gc_SpotRate.OptionsColumn.AllowMove = false;
            this.gc_SpotRate.OptionsColumn.ReadOnly = true;
            this.gc_SpotRate.Visible = true;
            this.gc_SpotRate.VisibleIndex = 9;
            // 
            // gc_FwdPoint
            // 
            this.gc_FwdPoint.Caption = "FwdPoint";
            this.gc_FwdPoint.DisplayFormat.FormatString = "N2";
            this.gc_FwdPoint.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc_FwdPoint.FieldName = "LastForwardPoint";
            this.gc_FwdPoint.Name = "gc_FwdPoint";
            this.gc_FwdPoint.OptionsColumn.AllowEdit = false;
            this.gc_FwdPoint.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gc_FwdPoint.OptionsColumn.AllowMove = false;
            this.gc_FwdPoint.OptionsColumn.ReadOnly = true;
            this.gc_FwdPoint.Visible = true;
            this.gc_FwdPoint.VisibleIndex = 10;
            // 
            // gc_AllInRate
            // 
            this.gc_AllInRate.Caption = "AllInRate";
            this.gc_AllInRate.DisplayFormat.FormatString = "N6";
            this.gc_AllInRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc_AllInRate.FieldName = "LastPx";
            this.gc_AllInRate.Name = "gc_AllInRate";
            this.gc_AllInRate.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gc_AllInRate.OptionsColumn.AllowMove = false;
            this.gc_AllInRate.OptionsColumn.ReadOnly = true;
            this.gc_AllInRate.Visible = true;
            this.gc_AllInRate.VisibleIndex = 11;
            // 
            // gc_PL
            // 
            this.gc_PL.Caption = "PL";
            this.gc_PL.DisplayFormat.FormatString = "N2";
            this.gc_PL.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc_PL.FieldName = "PL";
            this.gc_PL.Name = "gc_PL";
            this.gc_PL.OptionsColumn.AllowEdit = false;
            this.gc_PL.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gc_PL.OptionsColumn.AllowMove = false;
            this.gc_PL.OptionsColumn.ReadOnly = true;
            this.gc_PL.Visible = true;
            this.gc_PL.VisibleIndex = 12;
            // 
            // FXOverViewGUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1130, 292);
            this.Controls.Add(this.gridControl1);
            this.Name = "FXOverViewGUI";
            this.ShowIcon = false;
            this.Text = "FX OverView";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        DevExpress.XtraGrid.GridControl gridControl1;
        DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        DevExpress.XtraGrid.Columns.GridColumn gc_deal_id;
        DevExpress.XtraGrid.Columns.GridColumn gc_typeOfEvent;
        DevExpress.XtraGrid.Columns.GridColumn gc_Pair;
        DevExpress.XtraGrid.Columns.GridColumn gc_dealCurreny;
        DevExpress.XtraGrid.Columns.GridColumn gc_DealSide;
        DevExpress.XtraGrid.Columns.GridColumn gc_Amount1;
        DevExpress.XtraGrid.Columns.GridColumn gc_Amount2;
        DevExpress.XtraGrid.Columns.GridColumn gc_Customer;
        DevExpress.XtraGrid.Columns.GridColumn gc_MaturityDate;
        DevExpress.XtraGrid.Columns.GridColumn gc_SpotRate;
        DevExpress.XtraGrid.Columns.GridColumn gc_FwdPoint;
        DevExpress.XtraGrid.Columns.GridColumn gc_AllInRate;
        DevExpress.XtraGrid.Columns.GridColumn gc_PL;
        DevExpress.XtraGrid.Columns.GridColumn gc_FatherExecId;
    }
}
