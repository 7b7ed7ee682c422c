using System.ComponentModel;

namespace Brivalin.Plugin.Quariro.Utilities.UserManagement.Location
{
    /// <summary>The external-application rows a grid shows; a row tells the list when it changed.</summary>
    public class GridIBindingListRecords : BindingList<ExtApp>
    {
        public new void OnListChanged(ListChangedEventArgs e)
        {
            base.OnListChanged(e);
        }
    }

    /// <summary>The workspace-template rows a grid shows; a row tells the list when it changed.</summary>
    public class GridIBindingListRecord : BindingList<AppTemplate>
    {
        public new void OnListChanged(ListChangedEventArgs e)
        {
            base.OnListChanged(e);
        }
    }
}
