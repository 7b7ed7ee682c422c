using System;
using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace Brivalin.DalreTor.Plugin.Trading.Price.OptRatePanel
{
    /// <summary>
    /// A changed row (or cell, with Column) of the option rate grid, its flash colour and the time of the change.
    /// The hash is the key FlashColorHelper2 draws by: the row handle's hash, plus the column's hash for a cell.
    /// </summary>
    public class ChangeRow
    {
        public int RowHandle { get; set; }

        public GridColumn Column { get; set; }

        public Color FlashColor { get; set; }

        DateTime now = DateTime.Now;
        public DateTime Now
        {
            get { return now; }
            set { now = value; }
        }

        public override bool Equals(object obj)
        {
            var other = obj as ChangeRow;
            return other != null && other.RowHandle == RowHandle && other.Column == Column;
        }

        public override int GetHashCode()
        {
            return RowHandle.GetHashCode() + (Column == null ? 0 : Column.GetHashCode());
        }
    }
}
