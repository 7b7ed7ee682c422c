using System;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using Brivalin.Common;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Brivalin.Plugin.Quariro.Rk.RiskManager.Var
{
    /// <summary>
    /// The common part of the VaR tabs below the overview: a grid filled off the UI thread each time
    /// VarGUI reports another report (and once on load).
    /// </summary>
    public class VarTabUI : DevExpress.XtraEditors.XtraUserControl
    {
        public IVarBLLService IVarBLLService { get; set; }
        public VarGUI VarGUI { get; set; }

        protected readonly GridControl gridControl1 = new GridControl();
        protected readonly GridView gridView1 = new GridView();
        /// <summary>The report VarGUI shows (its id), "" before the first.</summary>
        protected string ReportId = "";

        public VarTabUI()
        {
            gridControl1.MainView = gridView1;
            gridView1.GridControl = gridControl1;
            gridControl1.Dock = DockStyle.Fill;
            gridView1.OptionsView.ShowGroupPanel = false;
            this.Controls.Add(gridControl1);
            this.Load += (s, e) =>
            {
                if (VarGUI != null) VarGUI.ReportChanged += (value, id) => { ReportId = id; Reload(); };
                Reload();
            };
        }

        protected void AddColumn(string field, string caption)
        {
            GridColumn col = new GridColumn();
            col.FieldName = field;
            col.Caption = caption;
            col.Visible = true;
            col.VisibleIndex = gridView1.Columns.Count;
            gridView1.Columns.Add(col);
        }

        /// <summary>The rows the tab shows now (called off the UI thread).</summary>
        protected virtual IList Rows() { return new ArrayList(); }

        protected void Reload()
        {
            if (IVarBLLService == null) return;
            ThreadPool.QueueUserWorkItem(o =>
            {
                try
                {
                    IList rows = Rows();
                    if (!IsHandleCreated || IsDisposed) return;
                    BeginInvoke((Action)(() =>
                    {
                        gridControl1.DataSource = rows;
                        gridControl1.RefreshDataSource();
                    }));
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex);
                }
            });
        }
    }
}
