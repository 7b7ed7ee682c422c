using System.ComponentModel;

namespace Brivalin.Plugin.Quariro.Utilities.Organization
{
    /// <summary>
    /// The external-application rows a grid shows; a row tells the list when it changed so the
    /// grid refreshes that row.
    /// </summary>
    public class GridIBindingListRecords : BindingList<ExtApp>
    {
        public new void OnListChanged(ListChangedEventArgs e)
        {
            base.OnListChanged(e);
        }
    }
}
