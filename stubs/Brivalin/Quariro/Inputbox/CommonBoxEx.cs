// Stand-in for the platform's choice combo: items typed in, or the choice list named by ADBChoiceName
using Brivalin.Common.Core;
using Brivalin.Common.Data;
using DevExpress.XtraEditors;

namespace Brivalin.Quariro.Utils.UI.Inputbox
{
    public enum DataSourceStyleEnum { Custom, ADBChoice }

    public partial class CommonBoxEx : ComboBoxEdit
    {
        string adbChoiceName;

        public DataSourceStyleEnum DataSourceStyle { get; set; }
        /// <summary>Member names of bound items (value, display, Chinese display, default display).</summary>
        public string ValueMember { get; set; }
        public string ViewMember { get; set; }
        public string ViewMemberCN { get; set; }
        public string ViewMemberDefault { get; set; }

        /// <summary>Setting a choice-list name fills the items with that list's display names.</summary>
        public string ADBChoiceName
        {
            get { return adbChoiceName; }
            set
            {
                adbChoiceName = value;
                if (string.IsNullOrEmpty(value)) return;
                Properties.Items.Clear();
                foreach (var c in SpringHelper.GetObject<IAdbChoices>("IAdbChoices").GetAdbchoicesvalues(value)) Properties.Items.Add(c.Itemdisplayname);
            }
        }
    }
}
