/*
 * Shows FX deals in a read-only grid, sorted by ExecID, and colours every cell of a row by whether
 * its ExecID equals the one passed in. The list constructor first sets each deal's BaseDirection
 * from Side and RoleType, then binds the list. Binding moves itself onto the UI thread when
 * needed. BaseDirection is written onto the caller's own deal objects.
 */
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Brivalin.DalreTor.Plugin.Trading.DealLog.FX
{
    public partial class FXOverViewGUI : DevExpress.XtraEditors.XtraForm {
        public delegate void DelRefreshGrid(IList<DalreTorFXDeal> lt);
        /// <summary>
        /// A null or empty value turns off the blue/red colouring.
        /// </summary>
        public string ExecID { get; set; }
        public FXOverViewGUI() {
            InitializeComponent();
        }
        public FXOverViewGUI(IList<DalreTorFXDeal> lt, string execId) : this() {
            ExecID = execId;
            // Runs before binding so the DealSide column already has its values.
            SetDealSide(lt);
            BindGridView(lt);
        }
        private void BindGridView(IList<DalreTorFXDeal> lt )
        {
            // Invoke calls this method again on the UI thread and blocks the caller until it
            // finishes.
            if (this.InvokeRequired)  
            {
                DelRefreshGrid d = new DelRefreshGrid(BindGridView);
                this.Invoke(d, new object[] { lt });
            }
            else
            {
                // Sorting builds a new list, so the caller's order is untouched; ExecIDs compare
                // as strings, so "10" comes before "9". A null list clears the grid.
                if (lt != null)
                    lt = lt.OrderBy(a => a.ExecID).ToList<DalreTorFXDeal>();
                gridControl1.DataSource = lt;
                gridControl1.RefreshDataSource();
            }
        }
        private void SetDealSide(IList<DalreTorFXDeal> lt) {
            if (lt != null && lt.Count > 0) {
                foreach (DalreTorFXDeal deal in lt)
                {
                    // The RoleType match is case-sensitive; any other Side or RoleType, such as
                    // Side 1 with "C", gives "Buy".
                    if (((deal.Side == 2) && deal.RoleType.Equals("C"))
                        || ((deal.Side == 1) && deal.RoleType.Equals("T")))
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

        private void gridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e) {
            if (gridView1.GetRow(e.RowHandle) == null) return;
            DalreTorFXDeal deal = gridView1.GetRow(e.RowHandle) as DalreTorFXDeal;
            // Rows whose ExecID is empty keep the default colour.
            if (!string.IsNullOrEmpty(ExecID) && !string.IsNullOrEmpty(deal.ExecID))
            {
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
    }
}
