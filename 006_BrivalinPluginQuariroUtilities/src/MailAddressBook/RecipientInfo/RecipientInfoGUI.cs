/*
 * Embeddable panel that shows and edits one HrEmailPersion: its group short name is read-only, and
 * its recipient name and email address can be edited. Assigning User stores the object and copies
 * its fields into the boxes, moving the work onto the UI thread when needed. Reading User first
 * writes the edited name and address back into that same object and then returns it. The getter
 * does not validate anything, so CheckUIValue has to be called separately.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using Ats.Model.XW;

using Brivalin.Common;

using System.Text.RegularExpressions;

namespace Brivalin.Plugin.Quariro.Utilities.MailAddressBook.RecipientInfo
{
    public partial class RecipientInfoGUI : XtraUserControl
    {
        /// <summary>
        /// 定义委托
        /// </summary>
        private delegate void InitData();

        /// <summary>
        /// 用户
        /// </summary>
        private  HrEmailPersion user = new HrEmailPersion();

        /// <summary>
        /// 构造方法
        /// </summary>
        public RecipientInfoGUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 用户
        /// </summary>
        public HrEmailPersion User
        {
            get
            {
                // Reading the property has a side effect: the current box texts overwrite
                // Recipient and Addressee on the held object.
                getData();
                return user;
            }

            set
            {
                // The object is kept by reference, so a later read through the getter changes the
                // instance the caller assigned.
                user = value;
                RefreshControlData();
            }
        }

        /// <summary>
        /// 控件加载事件
        /// </summary>
        /// <param name="sender">系统参数</param>
        /// <param name="e">系统参数</param>
        private void RecipientInfoGUI_Load(object sender, EventArgs e)
        {
            // Refreshes again on Load, so a User assigned before the control was shown still
            // reaches the boxes.
            RefreshControlData();
        }

        /// <summary>
        /// 编辑事件
        /// </summary>
        /// <param name="sender">系统参数</param>
        /// <param name="e">系统参数</param>
        private void te_recipientName_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
           
            }
            catch (Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// 编辑事件
        /// </summary>
        /// <param name="sender">系统参数</param>
        /// <param name="e">系统参数</param>
        private void te_EmailAddress_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// RefreshControlData
        /// </summary>
        private void RefreshControlData()
        {
            // When this is called from a non-UI thread, the refresh is queued with BeginInvoke and
            // returns at once, so the boxes change later and not before the setter returns.
            if (this.InvokeRequired)
            {
                InitData d = new InitData(RefreshControlData);
                this.BeginInvoke(d);
            }
            else
            {
                // The group short name is only displayed, and getData never writes it back.
                te_groupShortName.Text = user.Groupshortname;
                te_recipientName.Text = user.Recipient;
                te_EmailAddress.Text = user.Addressee;
            }
        }

        /// <summary>
        /// CheckUIValue
        /// </summary>
        /// <returns>bool</returns>
        public bool CheckUIValue()
        {
            bool isOk = true;
            try
            {
                dxErrorProvider1.ClearErrors();
                string recipientName = te_recipientName.Text;
                string EmailAddress = te_EmailAddress.Text;

                // No length limit is checked here; the name box itself caps input at 100
                // characters.
                if (string.IsNullOrEmpty(recipientName))
                {
                    isOk = false;
                    dxErrorProvider1.SetError(te_recipientName, "收件人名称不能为空!");
                }

                if (string.IsNullOrEmpty(EmailAddress))
                {
                    isOk = false;
                    dxErrorProvider1.SetError(te_EmailAddress, "邮箱地址不能为空!");
                }
                else
                {
                    // This is the same pattern as the new-recipient dialog: dot-separated segments
                    // before @ that may include the CJK range 一-龥, then an ASCII domain with at
                    // least one dot, so "a@localhost" is rejected.
                    if (!Regex.IsMatch(EmailAddress, @"^[A-Za-z0-9_+一-龥-]+([.][A-Za-z0-9_+一-龥-]+)*@[a-zA-Z0-9_-]+(\.[a-zA-Z0-9_-]+)+$"))
                    {
                        isOk = false;
                        dxErrorProvider1.SetError(te_EmailAddress, "邮箱地址格式不正确!");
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

        /// <summary>
        /// getData
        /// </summary>
        private void getData()
        {
            // Only the name and address are copied back, both trimmed. A failure is logged and
            // leaves any field not yet copied unchanged.
            try
            {
                // 取出收件人名称
                user.Recipient = te_recipientName.Text.Trim();

                // 取出邮箱地址
                user.Addressee = te_EmailAddress.Text.Trim();
            }
            catch (Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex);
            }
        }
    }
}
