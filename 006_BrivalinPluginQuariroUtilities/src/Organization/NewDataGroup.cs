/*
 * Modal prompt for the short name of a new group. Enter in the text box or the OK button accepts,
 * and Cancel closes with DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brivalin.Plugin.Quariro.Utilities.Organization
{
    /// <summary>
    /// 新建组: asks for the short name of a new group (GroupGUI adds it). OK only with a name typed.
    /// </summary>
    public class NewDataGroup : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set only by Accept, so it stays null after Cancel.
        /// </summary>
        private string _GroupShortName;
        public string GroupShortName
        {
            get { return _GroupShortName; }
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit m_edtShortName;
        private DevExpress.XtraEditors.SimpleButton m_btnOK;
        private DevExpress.XtraEditors.SimpleButton m_btnCancel;

        public NewDataGroup()
        {
            InitializeComponent();
        }

        private void Accept()
        {
            // Blank or whitespace-only input is rejected silently, and the dialog stays open with
            // no message.
            if (string.IsNullOrEmpty(m_edtShortName.Text.Trim()))
            {
                return;
            }
            // The trimmed text is stored, so "  G1 " becomes "G1"; the editor already caps input
            // at 30 characters.
            _GroupShortName = m_edtShortName.Text.Trim();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void m_edtShortName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter arrives as '\r' in KeyPress, so the name can be accepted from the keyboard.
            if (e.KeyChar == '\r')
            {
                Accept();
            }
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            Accept();
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.m_edtShortName = new DevExpress.XtraEditors.TextEdit();
            this.m_btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.m_btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.labelControl1.Location = new Point(12, 18);
            this.labelControl1.Size = new Size(70, 20);
            this.labelControl1.Text = "组简称:";
            this.m_edtShortName.Location = new Point(88, 15);
            this.m_edtShortName.Size = new Size(180, 22);
            this.m_edtShortName.Properties.MaxLength = 30;
            this.m_edtShortName.KeyPress += new KeyPressEventHandler(this.m_edtShortName_KeyPress);
            this.m_btnOK.Location = new Point(88, 52);
            this.m_btnOK.Size = new Size(80, 25);
            this.m_btnOK.Text = "确定";
            this.m_btnOK.Click += new EventHandler(this.m_btnOK_Click);
            this.m_btnCancel.Location = new Point(188, 52);
            this.m_btnCancel.Size = new Size(80, 25);
            this.m_btnCancel.Text = "取消";
            this.m_btnCancel.Click += new EventHandler(this.m_btnCancel_Click);
            this.ClientSize = new Size(290, 92);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.m_edtShortName);
            this.Controls.Add(this.m_btnOK);
            this.Controls.Add(this.m_btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "NewDataGroup";
            this.Text = "新建组";
            this.ResumeLayout(false);
        }
    }
}
