/*
 * Shows a list of FX deals in a read-only grid window and colours one execution differently from
 * the rest. The list constructor runs in a set order. It stores the execution ID to highlight.
 * Next, SetDealSide writes a Buy or Sell label into each deal. Last, BindGridView sorts the deals
 * and binds them. The DealSide column reads that label from BaseDirection, so the labels must be
 * in place before binding. While painting, the CustomDrawCell handler compares each row's ExecID
 * with the stored one.
 */
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
namespace Brivalin.DalreTor.Plugin.Trading.DealLog.FX
{
    public class IRSCIRSOverViewGUI : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gc_deal_id;
        private DevExpress.XtraGrid.Columns.GridColumn gc_typeOfEvent;
        private DevExpress.XtraGrid.Columns.GridColumn gc_TypeofInstr;
        private DevExpress.XtraGrid.Columns.GridColumn gc_dealCurreny;
        private DevExpress.XtraGrid.Columns.GridColumn gc_DealSide;
        private DevExpress.XtraGrid.Columns.GridColumn gc_Amount1;
        private DevExpress.XtraGrid.Columns.GridColumn gc_SpotRate;
        private DevExpress.XtraGrid.Columns.GridColumn gc_Customer;
        private DevExpress.XtraGrid.Columns.GridColumn gc_MaturityDate;
        private DevExpress.XtraGrid.Columns.GridColumn gc_PL;
        private DevExpress.XtraGrid.Columns.GridColumn gc_PairOrCcy;
        private DevExpress.XtraGrid.Columns.GridColumn gc_FatherExecId;

        /// <summary>
        /// Execution ID of the deal to highlight; rows with this ExecID draw blue and other rows
        /// draw red.
        /// </summary>
        public string ExecID { get; set; }

        private System.ComponentModel.IContainer components = null;

        public IRSCIRSOverViewGUI()
        {
            InitializeComponent();
        }
        /// <summary>
        /// SetDealSide runs before BindGridView so BaseDirection is already filled when the grid
        /// first reads the DealSide column.
        /// </summary>
        public IRSCIRSOverViewGUI(IList<DalreTorFXDeal> lt,String execID):this()
        {
            this.ExecID = execID;
            SetDealSide(lt);
            this.BindGridView(lt);
        }

        /// <summary>
        /// When called off the UI thread, it re-enters itself through Invoke on the form's thread.
        /// On the UI thread it binds a new list sorted by ExecID, which leaves the caller's list
        /// order unchanged. A null list is bound as null, which leaves the grid empty.
        /// </summary>
        private void BindGridView(IList<DalreTorFXDeal> lt)
        {
            if (this.InvokeRequired)
            {
                DelRefreshGrid del = new DelRefreshGrid(BindGridView);//实例化委托
                this.Invoke(del, new object[] { lt }); //调用代理
            }
            else
            {
                if (lt != null)
                {
                    // Deals with equal ExecID keep their input order, because OrderBy is a stable
                    // sort.
                    lt = lt.OrderBy(a => a.ExecID).ToList();
                }
                gridControl1.DataSource = lt;
                gridControl1.RefreshDataSource();
            }
        }

        /// <summary>
        /// Mutates each deal in place, and the caller's objects keep the label. For example, Side 2
        /// with RoleType "C" gives Sell, and Side 1 with RoleType "T" gives Sell. Side 1 with "C",
        /// or any other combination, gives Buy. A null or empty list is left untouched.
        /// </summary>
        private void SetDealSide(IList<DalreTorFXDeal> lt) {
            if (lt != null && lt.Count > 0) {
                foreach (DalreTorFXDeal deal in lt)
                {
                    if ((deal.Side == 2 && deal.RoleType.Equals("C")) || (deal.Side == 1 && deal.RoleType.Equals("T")))
                    {
                        deal.BaseDirection = "Sell";
                    }
                    else
                    {
                        deal.BaseDirection = "Buy";
                    }
                }
            }
        }

        /// <summary>
        /// The grid calls this for every cell it paints. When either ExecID is empty, the cell
        /// keeps its default colour.
        /// </summary>
        private void gridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Blank or out-of-range row handles return no row object, so painting stops here.
            if (gridView1.GetRow(e.RowHandle) == null) return;
            DalreTorFXDeal deal = gridView1.GetRow(e.RowHandle) as DalreTorFXDeal;
            if (!String.IsNullOrEmpty(ExecID) && !String.IsNullOrEmpty(deal.ExecID)) {
                if (deal.ExecID.Equals(ExecID))
                {
                    e.Appearance.ForeColor = Color.Blue;
                }
                else
                {
                    e.Appearance.ForeColor = Color.Red;
                }
            }            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each column binds by FieldName to a DalreTorFXDeal property: DealID to ExecID, DealSide
        /// to BaseDirection, Amount1 to LastQty, SpotRate to LastSpotRate, and MaturityDate to
        /// SettlDate. The Customer column is added but stays hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gc_deal_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_FatherExecId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_typeOfEvent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_TypeofInstr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_PairOrCcy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_dealCurreny = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_DealSide = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_Amount1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_SpotRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_Customer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_MaturityDate = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.gc_TypeofInstr,
            this.gc_PairOrCcy,
            this.gc_dealCurreny,
            this.gc_DealSide,
            this.gc_Amount1,
            this.gc_SpotRate,
            this.gc_Customer,
            this.gc_MaturityDate,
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
            // gc_TypeofInstr
            // 
            this.gc_TypeofInstr.Caption = "TypeofInstr";
            this.gc_TypeofInstr.FieldName = "SecurityType";
            this.gc_TypeofInstr.Name = "gc_TypeofInstr";
            this.gc_TypeofInstr.OptionsColumn.AllowEdit = false;
            this.gc_TypeofInstr.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gc_TypeofInstr.OptionsColumn.AllowMove = false;
            this.gc_TypeofInstr.OptionsColumn.ReadOnly = true;
            this.gc_TypeofInstr.Visible = true;
            this.gc_TypeofInstr.VisibleIndex = 3;
            // 
            // gc_PairOrCcy
            // 
            this.gc_PairOrCcy.Caption = "Pair/Ccy";
            this.gc_PairOrCcy.FieldName = "Symbol";
            this.gc_PairOrCcy.Name = "gc_PairOrCcy";
            this.gc_PairOrCcy.OptionsColumn.AllowEdit = false;
            this.gc_PairOrCcy.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gc_PairOrCcy.OptionsColumn.AllowMove = false;
            this.gc_PairOrCcy.OptionsColumn.ReadOnly = true;
            this.gc_PairOrCcy.Visible = true;
            this.gc_PairOrCcy.VisibleIndex = 4;
            // 
            // gc_dealCurreny
            // 
            this.gc_dealCurreny.Caption = "DealCurreny";
            this.gc_dealCurreny.Name = "gc_dealCurreny";
            this.gc_dealCurreny.OptionsColumn.AllowEdit = false;
            this.gc_dealCurreny.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gc_dealCurreny.OptionsColumn.AllowMove = false;
            this.gc_dealCurreny.OptionsColumn.ReadOnly = true;
            this.gc_dealCurreny.Visible = true;
            this.gc_dealCurreny.VisibleIndex = 5;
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
            this.gc_DealSide.VisibleIndex = 6;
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
            this.gc_Amount1.VisibleIndex = 7;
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
            this.gc_SpotRate.VisibleIndex = 8;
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
            this.gc_MaturityDate.VisibleIndex = 9;
            // 
            // gc_PL
            // 
            this.gc_PL.Caption = "PL";
            this.gc_PL.DisplayFormat.FormatString = "N2";
            this.gc_PL.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc_PL.FieldName = "PL";
            this.gc_PL.Name = "gc_PL";
            this.gc_PL.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gc_PL.OptionsColumn.AllowMove = false;
            this.gc_PL.OptionsColumn.ReadOnly = true;
            this.gc_PL.Visible = true;
            this.gc_PL.VisibleIndex = 10;
            // 
            // IRSCIRSOverViewGUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1130, 292);
            this.Controls.Add(this.gridControl1);
            this.Name = "IRSCIRSOverViewGUI";
            this.ShowIcon = false;
            this.Text = "IRS/CIRS OverView";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// BindGridView passes this delegate to Invoke when it marshals onto the UI thread.
        /// </summary>
        public delegate void DelRefreshGrid(IList<DalreTorFXDeal> lt);//定义委托

    }
}
