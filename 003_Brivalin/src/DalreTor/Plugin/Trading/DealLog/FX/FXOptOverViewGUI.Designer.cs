using Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Collections.Generic;

namespace Brivalin.DalreTor.Plugin.Trading.DealLog.FX
{
    partial class FXOptOverViewGUI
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gc_deal_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_FatherExecId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_typeOfEvent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_Pair = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_dealCurreny = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_BuySell = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_CallOrPut = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_Amount1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_Amount2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_Customer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_MaturityDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_Strike = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_PremiumAmt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_PL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_SettlMethod = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.gc_BuySell,
            this.gc_CallOrPut,
            this.gc_Amount1,
            this.gc_Amount2,
            this.gc_Customer,
            this.gc_MaturityDate,
            this.gc_Strike,
            this.gc_PremiumAmt,
            this.gc_PL,
            this.gc_SettlMethod});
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
            this.gc_deal_id.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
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
            this.gc_FatherExecId.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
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
            this.gc_typeOfEvent.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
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
            this.gc_Pair.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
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
            this.gc_dealCurreny.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.gc_dealCurreny.OptionsColumn.AllowMove = false;
            this.gc_dealCurreny.OptionsColumn.ReadOnly = true;
            this.gc_dealCurreny.Visible = true;
            this.gc_dealCurreny.VisibleIndex = 4;
            // 
            // gc_BuySell
            // 
            this.gc_BuySell.Caption = "Buy/Sell";
            this.gc_BuySell.FieldName = "BaseDirection";
            this.gc_BuySell.Name = "gc_BuySell";
            this.gc_BuySell.OptionsColumn.AllowEdit = false;
            this.gc_BuySell.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.gc_BuySell.OptionsColumn.AllowMove = false;
            this.gc_BuySell.OptionsColumn.ReadOnly = true;
            this.gc_BuySell.Visible = true;
            this.gc_BuySell.VisibleIndex = 5;
            // 
            // gc_CallOrPut
            // 
            this.gc_CallOrPut.Caption = "Call/Put";
            this.gc_CallOrPut.FieldName = "PUTORCALL";
            this.gc_CallOrPut.Name = "gc_CallOrPut";
            this.gc_CallOrPut.OptionsColumn.AllowEdit = false;
            this.gc_CallOrPut.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.gc_CallOrPut.OptionsColumn.AllowMove = false;
            this.gc_CallOrPut.OptionsColumn.ReadOnly = true;
            this.gc_CallOrPut.Visible = true;
            this.gc_CallOrPut.VisibleIndex = 6;
            // 
            // gc_Amount1
            // 
            this.gc_Amount1.Caption = "Amount1";
            this.gc_Amount1.DisplayFormat.FormatString = "N2";
            this.gc_Amount1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc_Amount1.FieldName = "LastQty";
            this.gc_Amount1.Name = "gc_Amount1";
            this.gc_Amount1.OptionsColumn.AllowEdit = false;
            this.gc_Amount1.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.gc_Amount1.OptionsColumn.AllowMove = false;
            this.gc_Amount1.OptionsColumn.ReadOnly = true;
            this.gc_Amount1.Visible = true;
            this.gc_Amount1.VisibleIndex = 7;
            // 
            // gc_Amount2
            // 
            this.gc_Amount2.Caption = "Amount2";
            this.gc_Amount2.DisplayFormat.FormatString = "N2";
            this.gc_Amount2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc_Amount2.FieldName = "CalculatedCcyLastQty";
            this.gc_Amount2.Name = "gc_Amount2";
            this.gc_Amount2.OptionsColumn.AllowEdit = false;
            this.gc_Amount2.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.gc_Amount2.OptionsColumn.AllowMove = false;
            this.gc_Amount2.OptionsColumn.ReadOnly = true;
            this.gc_Amount2.Visible = true;
            this.gc_Amount2.VisibleIndex = 8;
            // 
            // gc_Customer
            // 
            this.gc_Customer.Caption = "Customer";
            this.gc_Customer.Name = "gc_Customer";
            this.gc_Customer.OptionsColumn.AllowEdit = false;
            this.gc_Customer.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.gc_Customer.OptionsColumn.AllowMove = false;
            this.gc_Customer.OptionsColumn.ReadOnly = true;
            // 
            // gc_MaturityDate
            // 
            this.gc_MaturityDate.Caption = "MaturityDate";
            this.gc_MaturityDate.FieldName = "MATURITYDATE";
            this.gc_MaturityDate.Name = "gc_MaturityDate";
            this.gc_MaturityDate.OptionsColumn.AllowEdit = false;
            this.gc_MaturityDate.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.gc_MaturityDate.OptionsColumn.AllowMove = false;
            this.gc_MaturityDate.OptionsColumn.ReadOnly = true;
            this.gc_MaturityDate.Visible = true;
            this.gc_MaturityDate.VisibleIndex = 9;
            // 
            // gc_Strike
            // 
            this.gc_Strike.Caption = "Strike";
            this.gc_Strike.DisplayFormat.FormatString = "N4";
            this.gc_Strike.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc_Strike.FieldName = "STRIKEPRICE";
            this.gc_Strike.Name = "gc_Strike";
            this.gc_Strike.OptionsColumn.AllowEdit = false;
            this.gc_Strike.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.gc_Strike.OptionsColumn.AllowMove = false;
            this.gc_Strike.OptionsColumn.ReadOnly = true;
            this.gc_Strike.Visible = true;
            this.gc_Strike.VisibleIndex = 10;
            // 
            // gc_PremiumAmt
            // 
            this.gc_PremiumAmt.Caption = "PremiumAmt";
            this.gc_PremiumAmt.DisplayFormat.FormatString = "N2";
            this.gc_PremiumAmt.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc_PremiumAmt.FieldName = "STRIKEVALUE";
            this.gc_PremiumAmt.Name = "gc_PremiumAmt";
            this.gc_PremiumAmt.OptionsColumn.AllowEdit = false;
            this.gc_PremiumAmt.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.gc_PremiumAmt.OptionsColumn.AllowMove = false;
            this.gc_PremiumAmt.OptionsColumn.ReadOnly = true;
            this.gc_PremiumAmt.Visible = true;
            this.gc_PremiumAmt.VisibleIndex = 11;
            // 
            // gc_PL
            // 
            this.gc_PL.Caption = "PL";
            this.gc_PL.DisplayFormat.FormatString = "N2";
            this.gc_PL.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc_PL.FieldName = "PL";
            this.gc_PL.Name = "gc_PL";
            this.gc_PL.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.gc_PL.OptionsColumn.AllowMove = false;
            this.gc_PL.OptionsColumn.ReadOnly = true;
            this.gc_PL.Visible = true;
            this.gc_PL.VisibleIndex = 12;
            // 
            // gc_SettlMethod
            // 
            this.gc_SettlMethod.Caption = "SettlMethod";
            this.gc_SettlMethod.FieldName = "SETTLMETHOD";
            this.gc_SettlMethod.Name = "gc_SettlMethod";
            this.gc_SettlMethod.OptionsColumn.AllowEdit = false;
            this.gc_SettlMethod.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.gc_SettlMethod.OptionsColumn.AllowMove = false;
            this.gc_SettlMethod.OptionsColumn.ReadOnly = true;
            this.gc_SettlMethod.Visible = true;
            this.gc_SettlMethod.VisibleIndex = 13;
            // 
            // FXOptOverViewGUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1130, 292);
            this.Controls.Add(this.gridControl1);
            this.Name = "FXOptOverViewGUI";
            this.ShowIcon = false;
            this.Text = "FX OverView";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gc_deal_id;
        private DevExpress.XtraGrid.Columns.GridColumn gc_typeOfEvent;
        private DevExpress.XtraGrid.Columns.GridColumn gc_Pair;
        private DevExpress.XtraGrid.Columns.GridColumn gc_dealCurreny;
        private DevExpress.XtraGrid.Columns.GridColumn gc_Amount1;
        private DevExpress.XtraGrid.Columns.GridColumn gc_Amount2;
        private DevExpress.XtraGrid.Columns.GridColumn gc_Customer;
        private DevExpress.XtraGrid.Columns.GridColumn gc_MaturityDate;
        private DevExpress.XtraGrid.Columns.GridColumn gc_Strike;
        private DevExpress.XtraGrid.Columns.GridColumn gc_PremiumAmt;
        private DevExpress.XtraGrid.Columns.GridColumn gc_PL;
        private DevExpress.XtraGrid.Columns.GridColumn gc_SettlMethod;
        private DevExpress.XtraGrid.Columns.GridColumn gc_BuySell;
        private DevExpress.XtraGrid.Columns.GridColumn gc_CallOrPut;
        private DevExpress.XtraGrid.Columns.GridColumn gc_FatherExecId;
    }
}
