/*
 * Draws a grid cell that spans two columns of one row. MyMergedCell names the row handle and the
 * two columns. DrawMergedCell, given the Paint event's arguments, paints over both cells' area
 * after the grid has drawn them. Colours, font and text all come from the first column; the second
 * column only widens the area.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Brivalin.DalreTor.Plugin.Trading.Utils
{
    /// <summary>
    /// 合并单元格：同一行相邻的两列画成一格，显示第一列的值
    /// </summary>
    public class MyMergedCell
    {
        public MyMergedCell(int rowHandle, GridColumn column1, GridColumn column2)
        {
            RowHandle = rowHandle;
            Column1 = column1;
            Column2 = column2;
        }

        public int RowHandle { get; set; }

        public GridColumn Column1 { get; set; }

        public GridColumn Column2 { get; set; }
    }

    /// <summary>
    /// 在表格的 Paint 事件中画合并单元格（盖住两列原来的格子）
    /// </summary>
    public class MyGridPainter
    {
        public MyGridPainter(GridView view)
        {
            View = view;
        }

        public GridView View { get; private set; }

        public void DrawMergedCell(MyMergedCell cell, PaintEventArgs e)
        {
            GridViewInfo info = View.GetViewInfo() as GridViewInfo;
            GridCellInfo left = info.GetGridCellInfo(cell.RowHandle, cell.Column1);
            GridCellInfo right = info.GetGridCellInfo(cell.RowHandle, cell.Column2);
            // A cell has no view info when it isn't laid out on screen, and then nothing is drawn.
            if (left == null || right == null) return;
            Rectangle bounds = Rectangle.Union(left.Bounds, right.Bounds);
            // Unset appearance colours fall back to the system window and control-text colours.
            Color back = cell.Column1.AppearanceCell.BackColor.IsEmpty ? SystemColors.Window : cell.Column1.AppearanceCell.BackColor;
            Color fore = cell.Column1.AppearanceCell.ForeColor.IsEmpty ? SystemColors.ControlText : cell.Column1.AppearanceCell.ForeColor;
            using (SolidBrush brush = new SolidBrush(back))
            {
                e.Graphics.FillRectangle(brush, bounds);
            }
            ControlPaint.DrawBorder(e.Graphics, bounds, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            // Text is left-aligned, vertically centred and cut with an ellipsis when it is wider
            // than the two cells.
            TextRenderer.DrawText(e.Graphics, View.GetRowCellDisplayText(cell.RowHandle, cell.Column1), cell.Column1.AppearanceCell.Font, bounds, fore,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }
    }
}
