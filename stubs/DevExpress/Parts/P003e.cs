// Stand-in additions for part 003 (merged cells drawn over IRS/CRS and pricing grids): the grid's cell bounds and its Paint after the rows are drawn
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid
{
    public partial class GridControl
    {
        /// <summary>Paint is raised after the rows are drawn, on the rows' surface, so handlers draw over the cells.</summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            dgv.Paint += (s, e) => OnPaint(e);
        }

        /// <summary>Where the cell of the row handle and column is shown (empty when it is not shown).</summary>
        internal Rectangle CellBounds(int rowHandle, GridColumn column)
        {
            int r = shownRows.IndexOf(rowHandle);
            if (r < 0 || column == null) return Rectangle.Empty;
            foreach (DataGridViewColumn c in dgv.Columns)
                if (c.Tag == column) return dgv.GetCellDisplayRectangle(c.Index, r, false);
            return Rectangle.Empty;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridView
    {
        public DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo GetViewInfo()
        {
            return new DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo(this);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public partial class GridViewInfo
    {
        readonly GridView view;
        public GridViewInfo(GridView view) { this.view = view; }

        /// <summary>The shown cell of the row handle and column, or null when it is not shown.</summary>
        public GridCellInfo GetGridCellInfo(int rowHandle, GridColumn column)
        {
            Rectangle r = view.GridControl == null ? Rectangle.Empty : view.GridControl.CellBounds(rowHandle, column);
            return r.IsEmpty ? null : new GridCellInfo { RowHandle = rowHandle, Column = column, Bounds = r };
        }
    }

    public partial class GridCellInfo
    {
        public int RowHandle { get; set; }
        public GridColumn Column { get; set; }
        public Rectangle Bounds { get; set; }
    }
}
