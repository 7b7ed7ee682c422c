/*
 * A modal dialog where an approver enters a user name and password. On OK the name is trimmed,
 * both fields are required, and IToReviewBLLService.CheckUser is asked. Only a true Result copies
 * the entries into the public userName and password fields and closes the dialog with
 * DialogResult.OK. On failure the service's message is shown in red and the dialog stays open. The
 * service must be set before OK is pressed, because it is called without a null check.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Brivalin.YG.Plugin.Settlement.UI
{
    /// <summary>
    /// 审批确认窗口：输入审批人员的用户名和密码，经 IToReviewBLLService.CheckUser 检查通过后返回 OK
    /// </summary>
    public class ToReviewUI : XtraForm
    {
        /// <summary>
        /// 审批检查服务（由 SpringHelper 注入）
        /// </summary>
        public IToReviewBLLService IToReviewBLLService { get; set; }

        /// <summary>
        /// 送审的模块名称
        /// </summary>
        public string ModuleName { get; set; } = "PostingAdjUI";

        /// <summary>
        /// 审批人员用户名（检查通过后才有值）
        /// </summary>
        public string userName;

        /// <summary>
        /// 审批人员密码（检查通过后才有值）
        /// </summary>
        public string password;

        /// <summary>
        /// The controls are placed by absolute bounds in the constructor; there is no layout
        /// container.
        /// </summary>
        private TextEdit txtUserName = new TextEdit();
        private TextEdit txtPassword = new TextEdit();
        private LabelControl lblMessage = new LabelControl();
        private SimpleButton btnOK = new SimpleButton();
        private SimpleButton btnCancel = new SimpleButton();

        public ToReviewUI()
        {
            this.Text = "审批";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(300, 150);

            AddLabel("审批人：", 20);
            AddLabel("密码：", 52);
            txtUserName.Name = "txtUserName";
            txtUserName.SetBounds(90, 17, 180, 22);
            txtPassword.Name = "txtPassword";
            txtPassword.SetBounds(90, 49, 180, 22);
            txtPassword.Properties.PasswordChar = '*';
            lblMessage.Name = "lblMessage";
            lblMessage.ForeColor = Color.Red;
            lblMessage.SetBounds(20, 80, 260, 18);
            btnOK.Name = "btnOK";
            btnOK.Text = "确定";
            btnOK.SetBounds(90, 108, 80, 26);
            btnOK.Click += btnOK_Click;
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "取消";
            btnCancel.SetBounds(190, 108, 80, 26);
            // Setting DialogResult on the button closes the dialog with Cancel without needing a
            // click handler.
            btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { txtUserName, txtPassword, lblMessage, btnOK, btnCancel });
            // Enter runs the same check as clicking OK, and Esc cancels.
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }

        /// <summary>
        /// Puts a label at x 20 on the given row, three pixels below the top of the text box it
        /// describes.
        /// </summary>
        private void AddLabel(string text, int top)
        {
            LabelControl label = new LabelControl();
            label.Text = text;
            label.SetBounds(20, top, 70, 18);
            this.Controls.Add(label);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only the user name is trimmed; the password is used exactly as typed, so leading or
            // trailing spaces count.
            string user = txtUserName.Text.Trim();
            string pwd = txtPassword.Text;
            if (string.IsNullOrEmpty(user) || string.IsNullOrEmpty(pwd))
            {
                lblMessage.Text = "请输入审批人和密码。";
                return;
            }
            Dictionary<String, Object> result = IToReviewBLLService.CheckUser(user, pwd, ModuleName);
            // Compares the boxed value, so only a boolean true passes; any other value in Result
            // counts as a failure.
            if (true.Equals(result["Result"]))
            {
                userName = user;
                password = pwd;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                lblMessage.Text = Convert.ToString(result["Message"]);
            }
        }
    }
}
