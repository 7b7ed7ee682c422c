// Stand-in for platform members the price screens of 003 (rate panel, rate monitor, option rate panel) use
using System;
using System.Windows.Forms;

namespace Brivalin.Quariro.Utils.UI.Dialog
{
    public static partial class MsgBox
    {
        public static DialogResult ErrorMsgBox(IWin32Window owner, string caption, string[] texts) { return Show(owner, caption, Pick(texts), MessageBoxButtons.OK, MessageBoxIcon.Error); }
        public static DialogResult ErrorMsgBox(IWin32Window owner, string caption, string english, string chinese) { return ErrorMsgBox(owner, caption, new[] { english, chinese }); }
    }
}
