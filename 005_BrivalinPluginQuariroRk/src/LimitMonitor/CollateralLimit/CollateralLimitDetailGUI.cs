/*
 * Shows the rows of a supplied list in a read-only grid, sizes each column to fit, and appends the
 * second extra string argument to the window title.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using Brivalin.Common;
using System.Collections;

namespace Brivalin.Plugin.Quariro.Rk.LimitMonitor.CollateralLimit
{
    public partial class CollateralLimitDetailGUI : DevExpress.XtraEditors.XtraForm
    {
        public CollateralLimitDetailGUI()
        {
            InitializeComponent();
        }
        public CollateralLimitDetailGUI(IList lt, params string[] para):this()
        {
            this.BindGridView(lt);
            this.initTitle(para);
        }
         /// <summary>
         /// Best fit runs after the data source is set, so column widths follow the bound rows.
         /// </summary>
         private void BindGridView(IList lt)
        {
            gridControl1.DataSource = lt;
            foreach (DevExpress.XtraGrid.Columns.GridColumn item in this.gridView1.Columns)
            {
                item.OptionsColumn.AllowEdit = false;
                item.BestFit();
            }
        }
        private void initTitle(String[] str)
        {
            // Needs at least two strings; for example, title "Detail" with ("x", "B1") becomes
            // "Detail-B1".
            this.Text = string.Format("{1}-{0}", str[1], this.Text);
        }
    }
}
