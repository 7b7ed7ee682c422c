/*
 * Shows a list of collateral limit detail rows in a read-only grid, with a right-click menu whose
 * items depend on the clicked row's WarnSymbol. The list constructor binds the data and extends
 * the title, while the parameterless one only builds controls and hooks the mouse handler. A
 * right-click stores the row in m_detail, which the add item passes to AddMarginForm. When that
 * form raises UpdateRow, the grid rereads its data source on the UI thread.
 */
using DevExpress.XtraBars;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Brivalin.Plugin.Quariro.Rk.LimitMonitor.CollateralLimit
{
    public partial class DetailFrom : UserControl
    {
       

        //当前选中的行
        CollateralLimitDetail m_detail = null;
        /// <summary>
        /// Hooks MouseUp after InitializeComponent so gridView1 already exists.
        /// </summary>
        public DetailFrom()
        {
            InitializeComponent();
            gridView1.MouseUp += gridView1_MouseUp;
        }

        private void gridView1_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                var view = gridView1.CalcHitInfo(new Point(e.Location.X, e.Location.Y));
                // Only a right-click that lands on a data row opens the menu.
                if (view.InRow && e.Button == MouseButtons.Right)
                {
                    m_detail = (CollateralLimitDetail)gridView1.GetRow(view.RowHandle);

                    var symbol = m_detail.WarnSymbol;

                    // Menu items are reset on every click so choices from an earlier row do not
                    // carry over, and the add item is always offered.
                    barButAdd.Visibility = BarItemVisibility.Always;
                    barButClose.Visibility = BarItemVisibility.Never;
                    barButStopOut.Visibility = BarItemVisibility.Never;

                    if ("**".Equals(symbol))
                    {
                        barButClose.Visibility = BarItemVisibility.Always;
                        popupMenu1.ShowPopup(Control.MousePosition);
                    }
                    if ("***".Equals(symbol))
                    {
                        barButStopOut.Visibility = BarItemVisibility.Always;
                    }

                    popupMenu1.ShowPopup(Control.MousePosition);
                }

            }
            catch (Exception ex)
            {
                // Any failure, such as a row that is not a CollateralLimitDetail, only goes to the
                // console, so no menu appears.
                Console.WriteLine(ex.Message);
            }
        }

        public DetailFrom(IList lt, params string[] para)
            : this()
        {
            BindGridView(lt);
            // initTitle reads para[1], so callers must pass at least two strings.
            this.initTitle(para);
        }

        private void BindGridView(IList lt)
        {
            this.gridControl1.DataSource = lt;
            if (lt != null)
            {
                // Keeps CounterParty hidden, and makes each other column read-only and sized to
                // its content.
                foreach (DevExpress.XtraGrid.Columns.GridColumn column in this.gridView1.Columns)
                {
                    if (column.FieldName.Equals("CounterParty"))
                    {
                        column.Visible = false;
                        continue;
                    }
                    column.OptionsColumn.AllowEdit = false;
                    column.BestFit();
                }
            }
        }

        private void initTitle(string[] str)
        {
            // Keeps the existing title and appends the second string, e.g. "Detail" with {"a","b"}
            // gives "Detail-b".
            this.Text = "" + this.Text + "-" + str[1];
        }

        /// <summary>
        /// 手工追保
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButAdd_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddMarginForm from = new AddMarginForm(this.m_detail);
            // After AddMarginForm changes the row, its UpdateRow event causes the grid to redraw.
            from.UpdateRow += form_UpdateRow;
            from.Show();
        }

        private void form_UpdateRow(CollateralLimitDetail detail)
        {
            RefreshGridView(detail);
        }

        private void barButClose_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void barButStopOut_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private delegate void RefreshGridViewCallback(CollateralLimitDetail detail);

        private void RefreshGridView(CollateralLimitDetail detail)
        {
            // UpdateRow may be raised off the UI thread, so the refresh is marshalled through
            // Invoke before the grid is touched.
            if (this.InvokeRequired)
            {
                var callback = new RefreshGridViewCallback(RefreshGridView);
                this.Invoke(callback, new object[] { detail });
            }
            else
            {
                this.gridControl1.RefreshDataSource();
            }
        }
    }
}
