/*
 * Shows FX deals in a read-only grid, sorted by ExecID, with one chosen deal set apart by color.
 * The list constructor stores that deal's ID, fills each deal's BaseDirection for the Buy/Sell
 * column, and then binds the list. Each drawn cell compares its row's ExecID with the stored one.
 */
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brivalin.DalreTor.Plugin.Trading.DealLog.FX
{
    public partial class FXOptOverViewGUI : XtraForm
    {
        public FXOptOverViewGUI()
        {
            InitializeComponent();
        }
        public string ExecID { get; set; }
        /// <summary>
        /// ExecID and BaseDirection are set before binding because the first paint reads both.
        /// </summary>
        public FXOptOverViewGUI(IList<DalreTorFXDeal> lt, string execID) : this()
        {
            ExecID = execID;
            SetDealSide(lt);
            BindGridView(lt);
        }
        public delegate void DelRefreshGrid(IList<DalreTorFXDeal> lt);
        private void BindGridView(IList<DalreTorFXDeal> lt)
        {
            // A call from another thread is re-sent through Invoke to the form's thread.
            if (this.InvokeRequired)
            {
                DelRefreshGrid delRefresh = new DelRefreshGrid(BindGridView);
                this.Invoke(delRefresh, new object[] { lt });
            }
            else
            {
                // Sorting builds a new list, so the caller's list keeps its order.
                if (lt != null) lt = lt.OrderBy(a => a.ExecID).ToList();
                this.gridControl1.DataSource = lt;
                this.gridControl1.RefreshDataSource();
            }
        }
        private void SetDealSide(IList<DalreTorFXDeal> lt)
        {
            if (lt != null && lt.Count > 0)
            {
                // Side 2 with role "C", or side 1 with role "T", gives Sell; any other pair, such
                // as side 1 with "C", gives Buy.
                foreach (var rowData in lt)
                {
                    if ((rowData.Side == 2 && rowData.RoleType.Equals("C"))
                        || (rowData.Side == 1 && rowData.RoleType.Equals("T"))) {
                        rowData.BaseDirection = "Sell";
                    }
                    else {
                        rowData.BaseDirection = "Buy";
                    }
                }
            }
        }

        private void gridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            object Rowobj = this.gridView1.GetRow(e.RowHandle);
            if (Rowobj == null) return;

            DalreTorFXDeal info = this.gridView1.GetRow(e.RowHandle) as DalreTorFXDeal;
            // The matching row is blue and all others red; if either ID is empty the default color
            // stays.
            if (!string.IsNullOrEmpty(ExecID)&&
                !string.IsNullOrEmpty(info.ExecID))
            {
                if (info.ExecID.Equals(ExecID))
                {
                    e.Appearance.ForeColor = System.Drawing.Color.Blue;
                }
                else {
                    e.Appearance.ForeColor = System.Drawing.Color.Red;
                }
            }
        }
    }
}
