/*
 * Shows limit detail rows in a read-only grid; the list constructor runs the designer setup
 * through this(), binds the rows, then appends a caller string to the title.
 */
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using Brivalin.Plugin.Quariro.Rk.LimitMonitor.SettlementLimit.Objects;

namespace Brivalin.Plugin.Quariro.Rk.LimitMonitor.SettlementLimit
{
    public partial class SettlementLimitDetailGUI : DevExpress.XtraEditors.XtraForm
    {
        public SettlementLimitDetailGUI()
        {
            InitializeComponent();
        }

        public SettlementLimitDetailGUI(IList<LimitDetail> lt, params string[] para):this()
        {
            BindGridView(lt);
            initTitle(para);
        }

        private void BindGridView(IList<LimitDetail> lt)
        {
            gridControl1.DataSource = lt;
            // Runs after DataSource is set so BestFit can size each column to the bound rows.
            foreach (GridColumn column in this.gridView1.Columns)
            {
                column.BestFit();
            }
        }

        private void initTitle(params string[] para)
        {
            // Uses only para[1], so fewer than two strings throws; title "Detail" with {"A","B"}
            // becomes "Detail-B".
            this.Text = string.Format("{1}-{0}", para[1], this.Text);
        }
    }
}
