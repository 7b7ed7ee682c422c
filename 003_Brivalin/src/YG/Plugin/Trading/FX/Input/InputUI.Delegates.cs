/*
 * Declares private delegate types nested in the InputUI form, each returning void and taking a
 * PriceControl1, a PointControl, a string, an int or no arguments.
 */
using Brivalin.UI;
using Brivalin.DalreTor.Plugin.Trading.FX.ComControl;

using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Brivalin.YG.Plugin.Trading.FX.Input
{
    public partial class InputUI : XtraForm
    {
        private delegate void SimpleDps(PriceControl1 obj, string str1, int a);
        private delegate void PointDel(PointControl obj, string str);
        private delegate void SimpleStr(string str);
        private delegate void SimpleControl(int a);
        private delegate void SimpleLable();
        private delegate void SimplePrice();
        /// <summary>
        /// Has the same signature as SimpleStr, but C# treats them as distinct types, so an
        /// instance of one cannot be assigned to a variable of the other without wrapping it.
        /// </summary>
        private delegate void AllInDel(string str);
    }
}
