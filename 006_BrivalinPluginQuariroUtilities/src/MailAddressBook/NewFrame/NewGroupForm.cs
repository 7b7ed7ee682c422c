/*
 * Dialog that collects a mail group's short name and name, checks them and hands them back in one
 * HrEmailConfig object. The OK button runs CheckUIValue, which marks each bad field through the
 * error provider. Only when every check passes are the trimmed texts copied into the held object
 * and the dialog closed with OK. Callers read GroupBo after the dialog returns OK, and Cancel
 * closes without touching the object.
 */
using System;

using Ats.Model.XW;

using Brivalin.Common;

namespace Brivalin.Plugin.Quariro.Utilities.MailAddressBook.NewFrame
{
    public partial class NewGroupForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Created with the form and filled only by a successful OK, so after Cancel it keeps its
        /// initial values.
        /// </summary>
        private HrEmailConfig _group = new HrEmailConfig();

        /// <summary>
        /// 构造方法
        /// </summary>
        public NewGroupForm()
        {
            InitializeComponent();
        }

        private void NewGroupForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 新建邮件组
        /// </summary>
        /// <returns>HrEmailConfig</returns>
        public HrEmailConfig GroupBo
        {
            get
            {
                // Returns the same instance each time, not a snapshot taken at the moment of the
                // call.
                return _group;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // On failure the dialog stays open, and the error icons set by CheckUIValue show
                // which field to fix.
                if (CheckUIValue())
                {
                    _group.Shortname = group_shortName.Text.Trim();

                    _group.Name = group_name.Text.Trim();

                    // DialogResult is set before Close so that a caller waiting on ShowDialog
                    // receives OK.
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    Close();
                }

            }
            catch (Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void group_shortName_EditValueChanged(object sender, EventArgs e)
        {
        
        }

        private void group_name_EditValueChanged(object sender, EventArgs e)
        {
        }

        private bool CheckUIValue()
        {
            bool isOk = true;
            try
            {
                // Old icons are cleared first, so a field fixed since the last attempt no longer
                // shows an error.
                this.dxError1.ClearErrors();
                string groupShortName = group_shortName.Text;
                string groupName = group_name.Text;
                if (string.IsNullOrEmpty(groupShortName))
                {
                    isOk = false;
                    this.dxError1.SetError(group_shortName, "邮件组简称不能为空!");
                }
                else
                {
                    // Both fields are checked independently, so an empty short name and an empty
                    // name are flagged together in one pass.
                    if (groupShortName.Length > 120)
                    {
                        isOk = false;
                        this.dxError1.SetError(group_shortName, "邮件组简称过长，不能超过120个字符");
                    }
                }

                if (string.IsNullOrEmpty(groupName))
                {
                    isOk = false;
                    this.dxError1.SetError(group_name, "邮件组名称不能为空！");
                }
                else
                {
                    if (groupName.Length > 300)
                    {
                        isOk = false;
                        this.dxError1.SetError(group_name, "邮件组名称过长，不能超过300个字符");
                    }
                }
            }
            catch (Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex);
            }

            // If an exception is caught and logged, the flag as computed up to that point is
            // returned.
            return isOk;
        }
    }
}
