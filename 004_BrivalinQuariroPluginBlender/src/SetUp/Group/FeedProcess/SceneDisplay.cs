/*
 * Shows a list of scene records in a grid and raises a selection event when a row is clicked.
 * Callers set Scnlist and then call Init, which binds that list to the grid on the UI thread. A
 * single left click on a data row stores its handle in selecRow, maps it back to an index in
 * scnlist, and raises SceneSelect with the pair name and scene id. RowCellStyle then highlights
 * that row. Clear drops the highlight.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Ats.Model.Blender;
using Ats.Model.DataManager.StaticData;
using Ats.Foundation.Utils;
using Brivalin.Common;

namespace Brivalin.Quariro.Plugin.Blender.SetUp.Group.FeedProcess
{
    public partial class SceneDisplay : UserControl
    {
        /// <summary>
        /// A value of -1 means no row is highlighted. It is compared with row handles in
        /// gridView1_RowCellStyle.
        /// </summary>
        private int selecRow = -1;
        public SceneDisplay()
        {
            InitializeComponent();
        }

        private IList<ScnDefTbl> scnlist;
        /// <summary>
        /// 场景数据源
        /// </summary>
        public IList<ScnDefTbl> Scnlist
        {
            get { return scnlist; }
            set { scnlist = value; }
        }
        private IList<CcypairTbl> pairLt;
        /// <summary>
        /// 货币对数据源
        /// </summary>
        public IList<CcypairTbl> PairLt
        {
            get { return pairLt; }
            set { pairLt = value; }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            refreshGridControl();
        }

        private void refreshGridControl()
        {
            if (this.InvokeRequired)
            {
                // Re-enters on the control's own thread, so the grid is only bound and refreshed
                // from there. Invoke waits until that call has finished.
                this.Invoke(new Simple(refreshGridControl), null);
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                gridControl1.DataSource = scnlist;
                gridControl1.RefreshDataSource();
            }
        }

        /// <summary>
        /// 场景选中
        /// </summary>
        /// <param name="pair">币对</param>
        /// <param name="scnid">场景id</param>
        public delegate void SceneSelectDel(string pair, string scnid);

        /// <summary>
        /// 场景选择操作事件
        /// </summary>
        public event SceneSelectDel SceneSelect;

        private void gridView1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                GridHitInfo hi = this.gridView1.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
                if (hi.InRow)
                {
                    // Negative handles are not mapped to entries in scnlist here, so they are
                    // ignored.
                    if (!(hi.RowHandle < 0))
                    {
                        selecRow = hi.RowHandle;
                        int index = hi.RowHandle;
                        // Row handles follow the view's sort order (symbol ascending, type
                        // descending, start time ascending), not list order. The handle is
                        // therefore translated to the scnlist index before any fields are read.
                        int datasourceindex = this.gridView1.GetDataSourceRowIndex(index);
                        var pair = scnlist[datasourceindex].CcypairEngshtnm;
                        var scnid = scnlist[datasourceindex].ScnId;
                        // selecRow has already been updated at this point. A row with an empty
                        // pair or scene id is still highlighted, but no event is raised for it.
                        if (!string.IsNullOrEmpty(pair) && !string.IsNullOrEmpty(scnid))
                        {
                            if (SceneSelect != null)
                            {
                                SceneSelect(pair, scnid);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 设置界面啊是否可操作
        /// </summary>
        /// <param name="status"></param>
        public void setUIStatus(bool status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SimpleBool(setUIStatus), status);
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                this.Enabled = status;
            }
        }

        private void gridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.CellValue != null)
            {
                if (e.Column.Equals(gcSymbol))
                {
                    e.DisplayText = e.CellValue?.ToString() ?? "";
                }
            }
        }

        private void gridView1_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Clear only resets selecRow. The highlight disappears the next time the grid styles
            // its cells.
            if (e.RowHandle == selecRow)
            {
                // The symbol column keeps its normal background. Every other cell of the selected
                // row is painted.
                if (!e.Column.Equals(gcSymbol))
                {
                    e.Appearance.BackColor = System.Drawing.Color.FromArgb(0, 169, 254);
                }
            }
        }
        /// <summary>
        /// 清除选中状态
        /// </summary>
        public void Clear()
        {
            selecRow = -1;
        }
        /// <summary>
        /// scene控件禁用
        /// </summary>
        /// <param name="b"></param>
        public void setEnable(bool b)
        {
            if (this.InvokeRequired)
            {
                // Unlike setUIStatus, which toggles the whole control, this enables or disables
                // only the grid.
                this.Invoke(new SimpleBool(setEnable), b);
            }
            else
            {
                gridControl1.Enabled = b;
            }
        }
    }
}
