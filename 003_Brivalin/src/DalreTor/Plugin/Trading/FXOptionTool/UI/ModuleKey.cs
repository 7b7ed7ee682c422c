/*
 * Small modal dialog that asks for the name a product template is saved under and returns it
 * trimmed through Key. OK closes it only when a name was typed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    /// <summary>
    /// 模板名称: asks the name (Key) a product template is saved under; OK only with a name.
    /// </summary>
    public class ModuleKey : XtraForm
    {
        private TextEdit teKey = new TextEdit();
        private SimpleButton btnOK = new SimpleButton();
        private SimpleButton btnCancel = new SimpleButton();

        public ModuleKey()
        {
            Text = "Module Name";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(300, 85);
            LabelControl label = new LabelControl();
            label.Text = "Name";
            label.Location = new Point(12, 16);
            teKey.Bounds = new Rectangle(70, 12, 218, 22);
            btnOK.Text = "OK";
            btnOK.Bounds = new Rectangle(120, 48, 80, 26);
            btnOK.Click += btnOK_Click;
            btnCancel.Text = "Cancel";
            btnCancel.Bounds = new Rectangle(208, 48, 80, 26);
            // Cancel and Escape close with DialogResult.Cancel without checking the name.
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { label, teKey, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>The name entered, trimmed.</summary>
        public string Key { get { return teKey.Text.Trim(); } }

        /// <summary>
        /// Enter also lands here through AcceptButton. An empty or all-space name leaves the dialog
        /// open with no message, so OK always comes with a non-empty Key.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (Key.Length == 0) return;
            DialogResult = DialogResult.OK;
        }
    }
}
