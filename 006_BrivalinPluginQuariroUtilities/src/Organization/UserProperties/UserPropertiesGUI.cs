/*
 * Shows and edits one user account, found by short name and location, that is kept as two records:
 * an ATSUser and a YmAtsuser, both fetched through OrganizationDataSource. The caller sets
 * Shortname and LocationStr, then calls InitData, which shows a loading overlay, fetches both
 * records and binds them into the editors. The caller then calls CheckValue before reading
 * ATSUserBo and YMUserBo, whose getters copy the editor values back into the loaded objects on
 * every read. Methods that touch controls marshal to the UI thread through Invoke. The ID-type
 * combo is filled in the constructor from the "YM_ID_TYPE" choice list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Ats.Model.YM;
using DevExpress.XtraEditors;
using Ats.Foundation.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using Brivalin.Common;
using Brivalin.Quariro.Utils.Public.Objects;
using DevExpress.XtraEditors.Controls;
using Brivalin.Frame.Utils;
using Brivalin.Quariro.Utils.UI.Dialog;

namespace Brivalin.Plugin.Quariro.Utilities.Organization.UserProperties
{
    public partial class UserPropertiesGUI : XtraUserControl
    {
        /// <summary>
        /// Caption pair behind Title, which returns its DisplayCaption.
        /// </summary>
        private LanguageObject userTitle = new LanguageObject("User Set", "用户设置");

        #region Variable
        /// <summary>
        /// One instance is shared by the ID-type load and both user lookups.
        /// </summary>
        private OrganizationDataSource dataSource = new OrganizationDataSource();
       
        /// <summary>
        /// Write-only lookup key read by InitATSUser and InitYmUser. It must be set before
        /// InitData, or the lookups run with an empty string.
        /// </summary>
        private String shortname = "";
        public String Shortname
        {
            set { shortname = value; }
        }

        /// <summary>
        /// Second lookup key, used the same way as shortname and also empty until set.
        /// </summary>
        private String location = "";
        public String LocationStr
        {
            set { location = value; }
        }

        /// <summary>
        /// Overlay shown by SetUIStatus(false) and hidden by SetUIStatus(true).
        /// </summary>
        private Brivalin.UI.Loading.Loading loading = new Brivalin.UI.Loading.Loading();

        /// <summary>
        /// Both records are null until InitData runs, or if a lookup returned null. In that case
        /// the getters return null without reading any editor.
        /// </summary>
        private ATSUser atsUserBo = null;
        private YmAtsuser ymUserBo = null;
        #endregion

        #region Property
        public string Title
        {
            get
            {
                String result = userTitle.DisplayCaption;               
                return result;
            }    
        }

        /// <summary>
        /// Each read writes the editors into atsUserBo and returns that same object, so reading it
        /// changes the loaded record. The password fields change only when tePassword holds
        /// non-blank text, so leaving it empty keeps the stored password.
        /// </summary>
        public ATSUser ATSUserBo
        {
            get
            {
                if (atsUserBo != null)
                {
                    atsUserBo.NAME = teName.Text;
                    atsUserBo.LOGINNAME = atsUserBo.SHORTNAME;
                    if (!String.IsNullOrEmpty(tePassword.Text.Trim()))
                    {
                        atsUserBo.PASSWORD = tePassword.Text.Trim();
                        atsUserBo.ISNEWMSG = 1;
                        atsUserBo.PASSWORDEXPIRYDATE = "";
                        atsUserBo.PASSWORD_RESET = "Y";
                    }
                    // When a stored ACTIVE of "0" is being switched on, the wrong-login counter is
                    // reset to "0". This test must come before the next line, which overwrites the
                    // old ACTIVE. Example: ACTIVE "0" with the box checked gives a counter of "0"
                    // and ACTIVE "1".
                    if ("0".Equals(atsUserBo.ACTIVE) && ceActive.Checked)
                    {
                        atsUserBo.LOGINTRYWRONGNUMBER = "0";
                    }
                    atsUserBo.ACTIVE = ceActive.Checked ? "1" : "0";

                }
                return atsUserBo;
            }
        }

        /// <summary>
        /// Mirrors ATSUserBo for the second record. IdType is kept as it was when nothing is
        /// selected, and Password is always set to null. Active state is stored here as "Y"/"N",
        /// while ATSUser stores it as "1"/"0", both taken from ceActive.
        /// </summary>
        public YmAtsuser YMUserBo
        {
            get
            {
                if (ymUserBo != null)
                {
                    ymUserBo.UserName = teName.Text;
                    if (cbeIDType.SelectedIndex > -1)
                    {
                        ymUserBo.IdType = (cbeIDType.SelectedItem as ComboBoxData).Value;
                    }
                    ymUserBo.IdNumber = teIDNumber.Text;
                    ymUserBo.MobilePhone = teMobilePhone.Text;
                    ymUserBo.Email = teEmail.Text;
                    ymUserBo.LoginedStatus = ceActive.Checked ? "Y" : "N";
                    ymUserBo.Password = null;
                }
                return ymUserBo;
            }
        }
        #endregion

        #region Message
        private LanguageObject emptyMsg = new LanguageObject("Please input a value!", "请输入一个值!");
        private LanguageObject passwordEmptyMsg = new LanguageObject("The password can not be empty!", "密码不能为空!");
        private LanguageObject selectMsg = new LanguageObject("Please input a value!", "请选择一个值!");
        private LanguageObject passWordLengthMsg = new LanguageObject("Length of new passward is not enough 6 chars!", "新设置的密码长度不能小于6位！");
        private LanguageObject confimPasswordMsg = new LanguageObject("The password and the confirm password do not match!", "两次密码输入不一致,请重新设置.");
        #endregion

        #region Constructor
        /// <summary>
        /// Fills the ID-type items before any record is bound, so bindYmUser has items to match
        /// against. The style handler is called once directly to apply the current theme.
        /// </summary>
        public UserPropertiesGUI()
        {
            InitializeComponent();
            //初始化IdType
            InitIDType();
            LookAndFeel.StyleChanged += LookAndFeel_StyleChanged;
            LookAndFeel_StyleChanged(null, null);
        }

        /// <summary>
        /// Only "black" and "white" themes, compared after ToLower, recolor the two password boxes.
        /// Any other theme leaves their colors unchanged.
        /// </summary>
        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            switch (ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                     tePassword.BackColor = Color.Black;
                     tePassword.ForeColor = Color.White;
                     teConfimPassword.BackColor = Color.Black;
                     teConfimPassword.ForeColor = Color.White;

                           tePassword.line = Color.FromArgb(54, 54, 54);
                           teConfimPassword.line = Color.FromArgb(54, 54, 54);

                           break;
                case "white":
                     tePassword.BackColor = Color.White;
                     tePassword.ForeColor = Color.FromArgb(51, 51, 51);
                     teConfimPassword.BackColor = Color.White;
                     teConfimPassword.ForeColor = Color.FromArgb(51, 51, 51);

                     tePassword.line = ColorTranslator.FromHtml("#B9B9B9");
                     teConfimPassword.line = ColorTranslator.FromHtml("#B9B9B9");
                     break;
                default:
                    break;
            }
        }
        #endregion

        #region Public function
        /// <summary>
        /// Resets the editors only. atsUserBo and ymUserBo keep the previously loaded records, so
        /// the getters would still write into them.
        /// </summary>
        public void Clear()
        {
            if (InvokeRequired)
            {
                Invoke(new Simple(Clear));
                return;
            }
            dxErrorProvider1.ClearErrors();
            lbcLocation2.Text = "";
            lbcShortName.Text = "";
            teName.Text = "";
            tePassword.Text = "";
            teConfimPassword.Text = "";
            ceActive.Checked = true;

            cbeIDType.SelectedIndex = -1;
            teIDNumber.Text = "";
            teMobilePhone.Text = "";
            teEmail.Text = "";
        }

        /// <summary>
        /// Loads the ATS record first, then the YM record. The finally block hides the overlay even
        /// when a fetch throws; the exception still reaches the caller, because the fetch calls sit
        /// outside the bind methods' try blocks.
        /// </summary>
        public void InitData()
        {
            if (InvokeRequired)
            {
                Invoke(new Simple(InitData));
                return;
            }

            try
            {
                SetUIStatus(false);
                #region 用户
                //初始化
                InitATSUser();
                #endregion
                InitYmUser();
            }
            finally
            {
                SetUIStatus(true);
            }
        }

        //设置界面状态（负责读取状态时，置loading状态；读取状态结束时，复原）
        protected void SetUIStatus(bool status)
        {
            // true hides the loading overlay, false shows it over this control.
            if (InvokeRequired)
            {
                Invoke(new Action<bool>(SetUIStatus), new object[] { status });
                return;
            }
            if (status)
            {
              loading.Hide();
            }
            else
            {
              loading.Show(this);
            }
        }

        #endregion

        #region bind Data
        private void InitATSUser()
        {
            if (InvokeRequired)
            {
                Invoke(new Simple(InitATSUser));
                return;
            }
            atsUserBo   = dataSource.GetATSUserInfoByShortName(shortname,location);
            bindATSUser();
        }

        private void bindATSUser()
        {
            if (InvokeRequired)
            {
                Simple deh = new Simple(bindATSUser);
                Invoke(deh);
                return;
            }
            try
            {
                // A null record leaves the editors with their current contents.
                if (atsUserBo != null)
                {
                    lbcLocation2.Text = atsUserBo.LOCATION;
                    lbcShortName.Text = atsUserBo.SHORTNAME;
                    teName.Text = atsUserBo.NAME == null ? "" : atsUserBo.NAME;
                    // The password boxes are always emptied, so the stored password is never
                    // shown. A new password is applied only if the user types one.
                    tePassword.Text = "";
                    teConfimPassword.Text = tePassword.Text;
                    // Any ACTIVE other than "1", including null, leaves the box unchecked.
                    if ("1" == atsUserBo.ACTIVE)
                        ceActive.Checked = true;
                    else
                        ceActive.Checked = false;
                }
                
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }            
        }

        private void InitYmUser()
        {
            if (InvokeRequired)
            {
                Invoke(new Simple(InitYmUser));
                return;
            }
            ymUserBo = dataSource.GetYMUserInfoByShortName(shortname, location);
            bindYmUser();
        }

        private void bindYmUser()
        {
            if (InvokeRequired)
            {
                Simple deh = new Simple(bindYmUser);
                Invoke(deh);
                return;
            }
            try
            {
                if (ymUserBo != null)
                {
                    // Resetting first means an IdType with no matching item ends with no
                    // selection. The loop does not break, so if several items share the value, the
                    // last one wins.
                    cbeIDType.SelectedIndex = -1;
                    if (!String.IsNullOrEmpty(ymUserBo.IdType))
                    {
                        for (int i = 0; i < cbeIDType.Properties.Items.Count; i++)
                        {
                            ComboBoxData cdata = cbeIDType.Properties.Items[i] as ComboBoxData;
                            if (cdata.Value == ymUserBo.IdType)
                            {
                                cbeIDType.SelectedIndex = i;
                            }
                        }
                    }
                    teIDNumber.Text = ymUserBo.IdNumber == null ? "" : ymUserBo.IdNumber;
                    teMobilePhone.Text = ymUserBo.MobilePhone == null ? "" : ymUserBo.MobilePhone;
                    teEmail.Text = ymUserBo.Email == null ? "" : ymUserBo.Email;
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        private void InitIDType()
        {
            if (InvokeRequired)
            {
                Invoke(new Simple(InitIDType));
                return;
            }
            // Runs only from the constructor. AddRange appends, so a second call would list the
            // choices twice.
            List<ComboBoxData> list = dataSource.GetAdbchoicesvalues("YM_ID_TYPE");
            bindIDType(list);
        }
        private void bindIDType(List<ComboBoxData> list)
        {
            if (InvokeRequired)
            {
                DelComboBoxData deh = new DelComboBoxData(bindIDType);
                Invoke(deh, new object[] { list });
                return;
            }
            cbeIDType.Properties.Items.AddRange(list.ToArray());
        }

        /// <summary>
        /// Lets bindIDType re-invoke itself on the UI thread with its list argument.
        /// </summary>
        private delegate void DelComboBoxData(   List<ComboBoxData> list);
        #endregion

        #region 验证
        /// <summary>
        /// Requires a name: a blank name, after trimming, flags teName and returns false without
        /// any password check. Otherwise it clears the errors. If tePassword has any text, the
        /// trimmed password and confirmation must match, or a warning box is shown and false is
        /// returned. Example: "abc " and "abc" pass because both are trimmed.
        /// </summary>
        public bool CheckValue()
        {
            bool result = true;

            if (InvokeRequired)
            {
                // Invoke returns the UI-thread result as object, so it is cast back to Boolean.
                result = (Boolean)Invoke(new deb(CheckValue));
                return result;
            }

            if (string.IsNullOrEmpty(teName.Text.Trim()))
            {
                dxErrorProvider1.SetError(teName, emptyMsg.DisplayCaption);
                result = false;
            }
           
            if (result)
            {
                result = passWordCheckValue();

                if (result && !string.IsNullOrEmpty(tePassword.Text))
                {
                    if (!tePassword.Text.Trim().Equals(teConfimPassword.Text.Trim()))
                    {
                        MsgBox.WarnMsgBox(confimPasswordMsg.DisplayCaption);
                        result = false;
                    }
                }
            }
           

            return result;
        }

        /// <summary>
        /// Clears every error on the provider and always returns true.
        /// </summary>
        private bool passWordCheckValue()
        {
            bool result = true;

            if (InvokeRequired)
            {
                result = (Boolean)Invoke(new deb(passWordCheckValue));
                return result;
            }
            dxErrorProvider1.ClearErrors();
            return result;
        }

        /// <summary>
        /// Delegate used to marshal the boolean checks through Invoke.
        /// </summary>
        private delegate bool deb();

        #endregion
    }
}
