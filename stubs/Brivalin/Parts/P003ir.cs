// Stand-in additions for 003's IRS/CRS panels and IR option pricing: an error box over an owner window
using System.Windows.Forms;

namespace Brivalin.Quariro.Utils.UI.Dialog
{
    public static partial class MsgBox
    {
        public static DialogResult ErrorMsgBox(IWin32Window owner, string text) { return Show(owner, "Error", text, MessageBoxButtons.OK, MessageBoxIcon.Error); }
    }
}
