// Stand-in for the platform's option-type picker: the option types grouped by their group names; raises ValueChanaged with the picked type's name
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ats.Model.DataManager.StaticData;

namespace Brivalin.UI.ValuationControl
{
    public partial class ValuationCombox : UserControl
    {
        public delegate void EditValue(string fxoTypeName);
        public event EditValue ValueChanaged;

        readonly ComboBox box = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
        List<string> names = new List<string>();

        public ValuationCombox()
        {
            Controls.Add(box);
            Height = box.PreferredHeight;
            box.SelectedIndexChanged += (s, e) => { if (box.SelectedIndex >= 0 && box.SelectedIndex < names.Count) ValueChanaged?.Invoke(names[box.SelectedIndex]); };
        }

        /// <summary>Lists the types under their groups ("group - type"), in the groups' order.</summary>
        public void setUIValue(List<FxoType> types, List<FxoGroup> groups)
        {
            var order = (groups ?? new List<FxoGroup>()).Select(g => g.FxoGroupShortname).ToList();
            var sorted = (types ?? new List<FxoType>()).OrderBy(t => { int i = order.IndexOf(t.FxoGroupShortname); return i < 0 ? int.MaxValue : i; }).ToList();
            names = sorted.Select(t => t.FxoTypeName).ToList();
            box.Items.Clear();
            foreach (var t in sorted)
            {
                var g = (groups ?? new List<FxoGroup>()).FirstOrDefault(x => x.FxoGroupShortname == t.FxoGroupShortname);
                box.Items.Add(g == null ? t.FxoTypeName : g.FxoGroupName + " - " + t.FxoTypeName);
            }
        }

        /// <summary>The picked type's name; setting it picks that type (and raises ValueChanaged when it changes).</summary>
        public string FxoTypeName
        {
            get { return box.SelectedIndex >= 0 && box.SelectedIndex < names.Count ? names[box.SelectedIndex] : ""; }
            set { box.SelectedIndex = names.IndexOf(value ?? ""); }
        }
    }
}
