// Stand-in for the host's favourite-page picker
using System.Collections.Generic;
using System.Windows.Forms;
using Brivalin.Frame.Page;

namespace Brivalin.Plugin.Quariro.Forms
{
    /// <summary>Stand-in for the host's favourite-page picker: a list of the pages; OK with the one chosen.</summary>
    public partial class MyWorkspaceForm : Form
    {
        readonly ListBox list = new ListBox { Dock = DockStyle.Fill };
        public ItemObject SelectedObject { get { return list.SelectedItem as ItemObject; } }

        public MyWorkspaceForm(List<ItemObject> items)
        {
            Text = "My workspaces"; Width = 300; Height = 360; StartPosition = FormStartPosition.Manual;
            var ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            list.Items.AddRange(items.ToArray());
            list.DoubleClick += (s, e) => { if (SelectedObject != null) { DialogResult = DialogResult.OK; } };
            ok.Click += (s, e) => { if (SelectedObject == null) DialogResult = DialogResult.None; };
            Controls.Add(list); Controls.Add(ok); AcceptButton = ok;
        }
    }
}
