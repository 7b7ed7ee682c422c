// Stand-in for the platform's folder picker used in tool bars: a combo listing the folders (table Folder) by short name
using Ats.Message;
using Brivalin.Quariro.Utils.Managers;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;

namespace Brivalin.UI.inputBox.TreeListComboBox
{
    public partial class RepositoryItemDevTreeListComboBox : RepositoryItemComboBox
    {
        /// <summary>Editor registration (nothing to register for the stand-in's combo).</summary>
        public static void Register() { }

        public BarEditItem BarEditItem { get; private set; }

        /// <summary>The bar item whose value this picker edits.</summary>
        public void SetBarEditItem(BarEditItem item) { BarEditItem = item; }

        /// <summary>Fills the list with the folders' short names.</summary>
        public void InitDateSource()
        {
            var msg = DBCacheManager.Instance.GetCacheDate(CacheTables.Folder) as ATSFeedMessage;
            Items.Clear();
            if (msg == null) return;
            foreach (var c in msg.Components) { string s = c.GetFieldValue("SHORTNAME"); if (!string.IsNullOrEmpty(s)) Items.Add(s); }
        }
    }
}
