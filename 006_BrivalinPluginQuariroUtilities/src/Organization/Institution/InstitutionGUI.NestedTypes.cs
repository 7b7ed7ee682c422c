/*
 * Defines a list-box item for the institution control. Its text is the Chinese or English name,
 * chosen by the current language, and on construction it registers itself in two caller-supplied
 * dictionaries: display text to item, and internal name to display text. Also declares private
 * delegate signatures.
 */
using Brivalin.Common;
using Brivalin.Quariro.Utils.Public;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.Quariro.Utils.UI.Inputbox.Impl;
using Ats.Model.Organization;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Collections.Generic;

namespace Brivalin.Plugin.Quariro.Utilities.Organization.Institution
{
    public partial class InstitutionGUI : XtraUserControl, IEdtJoinComListener
    {
        private class ItemObject : ListBoxItem
        {
            private Dictionary<string, ItemObject> _Values = null;
            private Dictionary<string, string> _Keys = null;
            private string _Name = "";
            private string _NameCn = "";
            private string _NameEn = "";

            /// <summary>
            /// Both registrations use Dictionary.Add, so a repeated display text in values or a
            /// repeated name in keys throws ArgumentException after the base text is set. Null
            /// dictionaries throw at the first Add.
            /// </summary>
            public ItemObject(string name, string nameCn, string nameEn, int number, Dictionary<string, ItemObject> values, Dictionary<string, string> keys)
                : base(EnvDef.CurrentLanguageType == LanguageType.Chinese ? nameCn : nameEn)
            {
                _Name = name;
                _NameCn = nameCn;
                _NameEn = nameEn;
                _Values = values;
                _Keys = keys;
                _Values.Add(EnvDef.CurrentLanguageType == LanguageType.Chinese ? nameCn : nameEn, this);
                _Keys.Add(name, EnvDef.CurrentLanguageType == LanguageType.Chinese ? nameCn : nameEn);
            }

            /// <summary>
            /// Setting Name changes only the stored name; the keys entry added under the old name
            /// stays unchanged.
            /// </summary>
            public string Name
            {
                get { return _Name; }
                set { _Name = value; }
            }
        }

        private delegate void DelComboBoxData(List<ComboBoxData> list);

        private delegate void DelSetCustInfo(CustInfo custInfo);

        private delegate void DelegateObject();

        private delegate void HaveArgNoReturn(object result);

        private delegate void NoArgNoReturn();

        private delegate void de2(Dictionary<string, string> roles);

        private delegate string deStr();

        private delegate string deStr2(string str);
    }
}
