/*
 * Dialog that collects one recipient for a given mail group and returns it as an HrEmailPersion.
 * The caller passes the group's short name through GroupShortname, which writes it into a
 * read-only box, and the user fills in the short name, name and address. OK runs CheckUIValue.
 * Only if that passes are the four trimmed texts, including the group short name read back from
 * its box, copied into the held object before the dialog closes with OK.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using Ats.Model.XW;
using DevExpress.XtraEditors.DXErrorProvider;

using System.Text.RegularExpressions;
using Brivalin.Common;

namespace Brivalin.Plugin.Quariro.Utilities.MailAddressBook.NewFrame
{
    public partial class NewRecipientForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Holds the last value given to GroupShortname, but OK stores the text of the box on
        /// screen, not this field.
        /// </summary>
        private string _groupShortname = "";

        /// <summary>
        /// Filled only on a successful OK. After Cancel its fields stay as they were when
        /// constructed.
        /// </summary>
        private HrEmailPersion _persion = new HrEmailPersion();

        /// <summary>
        /// 构造方法
        /// </summary>
        public NewRecipientForm()
        {          
            InitializeComponent();
        }

        private void NewRecipientForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 获取新建收件人
        /// </summary>
        public HrEmailPersion Persion
        {
            get
            {
                return _persion;
            }
        }

        /// <summary>
        /// 设置组的简称
        /// </summary>
        public string GroupShortname
        {
            // Write-only, and the box is updated at once through RefreshControlData rather than
            // waiting for Load.
            set
            {
                _groupShortname = value;
                RefreshControlData();
            }
        }
               

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {

                // The checks run on the untrimmed text, while the values stored below are trimmed.
                if (CheckUIValue())
                {
                    _persion.Groupshortname = te_groupShortName.Text.Trim();

                    _persion.Recipient = te_Name.Text.Trim();

                    _persion.Addressee = te_address.Text.Trim();

                    _persion.Shortname = te_shortName.Text.Trim();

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

        private void te_Name_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void te_address_EditValueChanged(object sender, EventArgs e)
        {
        }

        private bool CheckUIValue()
        {
            bool isOk = true;
            try
            {
                this.dxError1.ClearErrors();
                string recipientName = te_Name.Text;
                string address = te_address.Text;

                string shortname = te_shortName.Text;

                // Each field is checked in turn without stopping early, so every bad field gets
                // its own error icon in one pass.
                if (string.IsNullOrEmpty(shortname))
                {
                    isOk = false;
                    dxError1.SetError(te_shortName, "收件人简称不能为空!");
                }
                else
                {
                    if (shortname.Length > 120)
                    {
                        isOk = false;
                        this.dxError1.SetError(te_shortName, "收件人简称过长，不能超过120个字符");
                    }
                }

                if (string.IsNullOrEmpty(recipientName))
                {
                    isOk = false;
                    dxError1.SetError(te_Name, "收件人名称不能为空!");
                }else{
                    if(recipientName.Length > 100){
                        this.dxError1.SetError(te_Name, "收件人名称长度不能超过300!");
                    }
                }

                if (string.IsNullOrEmpty(address))
                {
                    isOk = false;
                    dxError1.SetError(te_address, "收件人邮箱地址不能为空!");
                }
                else
                {
                    if (!Regex.IsMatch(address, @"^[A-Za-z0-9_+一-龥-]+([.][A-Za-z0-9_+一-龥-]+)*@[a-zA-Z0-9_-]+(\.[a-zA-Z0-9_-]+)+$"))
                    {
                        isOk = false;
                        dxError1.SetError(te_address, "邮箱地址格式不正确!");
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

        private void RefreshControlData()
        {
            // Only the group short name is pushed to the screen, and the other boxes keep what the
            // user typed.
            te_groupShortName.Text = _groupShortname;
        }
    }
}
