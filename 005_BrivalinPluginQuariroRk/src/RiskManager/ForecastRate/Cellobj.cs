/*
 * Pairs a DevExpress grid column with a row handle so one grid cell can be passed as a single
 * value.
 */
using DevExpress.XtraGrid.Columns;

namespace Brivalin.Plugin.Quariro.Rk.RiskManager.ForecastRate
{
    /// <summary>
    /// 单元格对象
    /// </summary>
   public class Cellobj
    {
       public GridColumn col;
       public int rowHandle;
       public Cellobj(GridColumn col, int row)
       {
           this.col = col;
           this.rowHandle = row;
       }
       public Cellobj()
       {
       }
    }
}
