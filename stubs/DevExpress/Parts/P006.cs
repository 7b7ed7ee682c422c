// Stand-in for DevExpress members the utilities plug-in's (006) organisation screens use (added by t6org)
using System.Collections;

namespace DevExpress.XtraEditors
{
    public partial class BaseListBoxControl
    {
        bool rebinding;

        /// <summary>
        /// Shows the bound list's items as they now are (a list without change notices, such as an ArrayList, is
        /// re-read when its items differ from those shown), then repaints.
        /// </summary>
        public override void Refresh()
        {
            IList list = DataSource as IList;
            if (list != null && DataManager != null && !rebinding && !Shows(list))
            {
                rebinding = true;
                try { DataManager.Refresh(); }
                finally { rebinding = false; }
            }
            base.Refresh();
        }

        bool Shows(IList list)
        {
            if (list.Count != base.Items.Count) return false;
            for (int i = 0; i < list.Count; i++) if (!ReferenceEquals(list[i], base.Items[i])) return false;
            return true;
        }

        /// <summary>The selected item's value (the item itself when no ValueMember is set); setting it selects the item with that value.</summary>
        public new object SelectedValue
        {
            get { return DataManager == null ? SelectedItem : base.SelectedValue; }
            set
            {
                if (string.IsNullOrEmpty(ValueMember)) SelectedItem = value;
                else base.SelectedValue = value;
            }
        }
    }
}
