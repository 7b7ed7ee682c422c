// Stand-in for small platform helpers: server time, combo items, thread-safe control updates
using System;
using System.Drawing;
using System.Windows.Forms;
using Brivalin.Quariro.Utils.Constants;

namespace Brivalin.Common
{
    public static partial class DateTimeEx
    {
        /// <summary>The server's clock: local time shifted by LocalParams.ADD_ServerTimeTicks.</summary>
        public static DateTime ServerTime { get { return DateTime.Now.AddTicks(LocalParams.ADD_ServerTimeTicks); } }
    }

    /// <summary>An item of a combo box: the text shown and the code behind it.</summary>
    public partial class ComboBoxData
    {
        public string Text { get; set; }
        public string Value { get; set; }
        public override string ToString() { return Text; }
    }

    /// <summary>A short name with its full name, as the short-name/full-name pickers (XtraEdtJoinCom) list them (products, locations).</summary>
    public partial class EdtJoinCom
    {
        public string ShortName { get; set; }
        public string Name { get; set; }
    }

    /// <summary>Sets control properties on the GUI thread of the given owner control.</summary>
    public static partial class CallCtrlWithThreadSafety
    {
        static void OnGui(Control owner, Action action)
        {
            if (owner != null && owner.InvokeRequired) owner.Invoke(action); else action();
        }

        public static void SetText(Control control, string text, Control owner) { OnGui(owner, () => control.Text = text); }
        public static void SetVisable<T>(T control, bool visible, Control owner) where T : Control { OnGui(owner, () => control.Visible = visible); }
        public static void SetFont(Control control, Font font, Control owner) { OnGui(owner, () => control.Font = font); }
        /// <summary>Rereads the grid's data source on the owner's GUI thread.</summary>
        public static void RefreshGridControlDataSource(DevExpress.XtraGrid.GridControl grid, Control owner) { OnGui(owner, () => grid.RefreshDataSource()); }
        /// <summary>Fits the view's columns to their contents on the owner's GUI thread.</summary>
        public static void BestFitColumGridView(DevExpress.XtraGrid.Views.Grid.GridView view, Control owner) { OnGui(owner, () => view.BestFitColumns()); }
    }
}
