/*
 * Shows the cash flows of a priced interest-rate deal in a read-only grid that fills the control.
 * InitInterface must run first, after OptionType is set, because it builds the grid columns and
 * their field names for either the cap/floor layout or the swap layout. setUIData then binds a
 * list of row objects whose property names must match those fields. Both methods read OptionType
 * again, so changing OptionType later without calling InitInterface again leaves the columns and
 * the rows out of step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Brivalin.DalreTor.Plugin.Trading.FX.IrsCrs.Model;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Brivalin.DalreTor.Plugin.Trading.FX.IrsCrs.UI
{
    /// <summary>
    /// 现金流: the cash flows of a priced deal in a grid. Set OptionType ("IRS", "CRS", "Swaption", "Cap", "Floor") and call
    /// InitInterface once; setUIData then shows the flows of the result: one row a pay date for swaps (received, paid, net,
    /// discount, PV), one row a caplet for caps and floors (CashFlowColumns gives the headers and fields).
    /// </summary>
    public class CashFlowUI : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Created and wired in the constructor, so both are ready before InitInterface or
        /// setUIData can run.
        /// </summary>
        protected GridControl gridControl1;
        protected GridView gridView1;

        public string OptionType { get; set; }

        public CashFlowUI()
        {
            gridControl1 = new GridControl();
            gridView1 = new GridView();
            gridControl1.MainView = gridView1;
            gridView1.GridControl = gridControl1;
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridControl1.Dock = DockStyle.Fill;
            Controls.Add(gridControl1);
        }

        /// <summary>
        /// Exact, case-sensitive match, so "cap" or null counts as a swap layout.
        /// </summary>
        bool IsCapFloor { get { return "Cap".Equals(OptionType) || "Floor".Equals(OptionType); } }

        /// <summary>Builds the grid columns for OptionType.</summary>
        public void InitInterface()
        {
            // Cap and Floor use their own header lists but share one field list on the next line;
            // any other OptionType gets the swap headers.
            List<string> captions = "Cap".Equals(OptionType) ? CashFlowColumns.capColumns : "Floor".Equals(OptionType) ? CashFlowColumns.FloorColumns : CashFlowColumns.swapColumns;
            List<string> fields = IsCapFloor ? CashFlowColumns.capFloorFields : CashFlowColumns.swapFields;
            gridView1.Columns.Clear();
            // Captions are read by the same index as fields, so each caption list must have at
            // least as many entries as its field list.
            for (int i = 0; i < fields.Count; i++)
            {
                GridColumn col = new GridColumn();
                col.Name = "col" + fields[i];
                col.FieldName = fields[i];
                col.Caption = captions[i];
                col.Visible = true;
                gridView1.Columns.Add(col);
            }
        }

        /// <summary>Shows the cash flows of po.Result (none when it has no result).</summary>
        public void setUIData(CashFlowUIPo po)
        {
            // Grid data must be set on the UI thread, so a call from another thread is re-sent
            // through Invoke and this pass stops.
            if (InvokeRequired)
            {
                Invoke(new Action<CashFlowUIPo>(setUIData), po);
                return;
            }
            // A missing po, result or flow list becomes an empty list, which clears the grid
            // rather than throwing.
            List<IrCashFlow> flows = po == null || po.Result == null || po.Result.CashFlows == null ? new List<IrCashFlow>() : po.Result.CashFlows;
            string ccy = po == null ? "" : po.Ccy1;
            string date = po == null ? "" : po.PricingDate;
            if (IsCapFloor)
            {
                // One row per flow, in the order the result gives; Hedge and Ratio are always
                // empty here.
                gridControl1.DataSource = flows.Select(f => new CapFloorCashFlowPo
                {
                    OptionType = OptionType, Currency = ccy, PriceDate = date, Expiry = Day(f.Expiry), PayDate = Day(f.PayDate), Days = f.Days.ToString(),
                    Notional = f.Notional.ToString("N2"), Strike = f.Strike.ToString("N4"), Vols = f.Vol.ToString("N2"), ResetRate = f.Rate.ToString("N4"),
                    Hedge = "", Ratio = "", Payments = f.Payment.ToString("N2"), Discount = f.Discount.ToString("N6"),
                    IntrinsicPV = f.IntrinsicPV.ToString("N2"), TimePV = f.TimePV.ToString("N2"), PV = f.PV.ToString("N2")
                }).ToList();
            }
            else
            {
                // Flows that share a pay date collapse into one row, ordered by the date string.
                // For example, payments of 100 and -40 on one date give receive 100.00, pay -40.00
                // (its sign is kept) and net 60.00. A zero payment adds to no side, and the
                // discount comes from the group's first flow.
                gridControl1.DataSource = flows.GroupBy(f => f.PayDate).OrderBy(g => g.Key).Select(g => new SwapCashFlowPo
                {
                    OptionType = OptionType, Currency = ccy, PriceDate = date, PayDate = Day(g.Key),
                    PaymentsReceive = g.Where(f => f.Payment > 0).Sum(f => f.Payment).ToString("N2"),
                    PaymentsPay = g.Where(f => f.Payment < 0).Sum(f => f.Payment).ToString("N2"),
                    NetPayments = g.Sum(f => f.Payment).ToString("N2"),
                    Discount = g.First().Discount.ToString("N6"),
                    PV = g.Sum(f => f.PV).ToString("N2")
                }).ToList();
            }
        }

        /// <summary>
        /// An eight-character string is cut 4/2/2 and joined with slashes; null or any other length
        /// is returned unchanged.
        /// </summary>
        static string Day(string yyyyMMdd)
        {
            return yyyyMMdd != null && yyyyMMdd.Length == 8 ? yyyyMMdd.Substring(0, 4) + "/" + yyyyMMdd.Substring(4, 2) + "/" + yyyyMMdd.Substring(6, 2) : yyyyMMdd;
        }
    }
}
