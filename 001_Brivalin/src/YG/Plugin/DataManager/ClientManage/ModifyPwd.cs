/*
 * Shows a modal dialog that sets a new password and an optional expiry date for one client
 * account. Assigning Client fills the account labels and the date editor, seeds NewPwd with the
 * stored password, and disables OK when the client status is "C". OK runs checkError and then
 * checkPwdDate, each of which returns true on failure. NewPwd and PwdDate are filled and
 * DialogResult is set to OK only when neither check fails. The password is either typed by hand or
 * built as 8 distinct letters and digits from a cryptographic random generator, and the caller
 * reads both properties after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Ats.Foundation.Utils;
using Ats.Model.DataManager.StaticData;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.Common;

namespace Brivalin.YG.Plugin.DataManager.ClientManage
{
    public class ModifyPwd : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Holds the value set through the Client property, which refreshes the controls whenever
        /// it is assigned.
        /// </summary>
        private Ats.Model.DataManager.StaticData.YmClient client;

        /// <summary>
        /// Starts as client.Password from setControl and is replaced on OK by the typed or
        /// generated password. If the combo text matches neither mode, it keeps that earlier value.
        /// </summary>
        private string newPwd;

        /// <summary>
        /// A "yyyyMMdd" string that is written only when OK is accepted with a non-empty date
        /// editor; otherwise it keeps whatever the caller put in PwdDate.
        /// </summary>
        private string pwdDate;

        /// <summary>
        /// True only while setControl writes the client's expiry date into dtPwd;
        /// dtPwd_EditValueChanged reads it.
        /// </summary>
        private bool initDate = false;

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lbAccount;
        private DevExpress.XtraEditors.LabelControl lbClientName;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit cbPwdType;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.DateEdit dtPwd;
        private DevExpress.XtraEditors.TextEdit txConfirmPwd;
        private DevExpress.XtraEditors.TextEdit txPwd;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.SimpleButton btOK;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        /// <summary>
        /// Shows the password-field errors. Date errors go to dxErrorProvider2, so clearing one
        /// provider leaves the other's messages in place.
        /// </summary>
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider2;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The setter calls setControl, so assign it after construction, once InitializeComponent
        /// has created the labels and editors.
        /// </summary>
        public Ats.Model.DataManager.StaticData.YmClient Client
        {
            get
            {
                return client;
            }
            set
            {
                client = value;
                setControl();
            }
        }

        public string NewPwd
        {
            get { return newPwd; }
            set { newPwd = value; }
        }

        public string PwdDate
        {
            get { return pwdDate; }
            set { pwdDate = value; }
        }

        private void setControl()
        {
            // When called from a non-UI thread, the call is re-run on the form's thread through a
            // parameterless Simple delegate passed to Invoke.
            if (this.InvokeRequired)
            {
                Simple s = new Simple(setControl);
                this.Invoke(s, null);
            }
            else
            {
                if (client != null)
                {
                    this.lbAccount.Text = client.Account;
                    this.lbClientName.Text = client.AccountName;
                    if (!string.IsNullOrEmpty(client.PasswordExpirationDate))
                    {
                        // The flag brackets the DateTime assignment so the edit-value event raised
                        // by that assignment can be told apart from a user edit.
                        initDate = true;
                        try
                        {
                            // Expects exactly eight digits in year-month-day order. Any other text
                            // throws, the error is logged, the editor keeps its previous value,
                            // and initDate is still reset afterwards.
                            this.dtPwd.DateTime = DateTime.ParseExact(client.PasswordExpirationDate, "yyyyMMdd",null);
                        }
                        catch (Exception ex)
                        {
                            LogHelper.Error(ex.Message);
                        }
                        initDate = false;
                    }
                    if (!string.IsNullOrEmpty(client.Password))
                    {
                        this.newPwd = client.Password;
                    }
                    // A client with status "C" can open the dialog but can only cancel it.
                    if (client.ClientStatus == "C")
                    {
                        this.btOK.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Each message pairs English and Chinese text. checkError and the Leave handlers show the
        /// DisplayCaption of these shared instances.
        /// </summary>
        private Brivalin.Quariro.Utils.Public.Objects.LanguageObject LOPwdComfirm = new Brivalin.Quariro.Utils.Public.Objects.LanguageObject("Two password input is not the same!", "两次密码输入不相同！");
        private Brivalin.Quariro.Utils.Public.Objects.LanguageObject LOPwdLength = new Brivalin.Quariro.Utils.Public.Objects.LanguageObject("Password Length Cannot Be Less Than Six!", "密码长度不能小于6！");
        private Brivalin.Quariro.Utils.Public.Objects.LanguageObject LOPwdRepeat = new Brivalin.Quariro.Utils.Public.Objects.LanguageObject("Cannot Contain Three Consecutive Characters With The Same!", "不能包含连续相同的3个字符！");

        #region 构造函数和析构函数

        public ModifyPwd()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }
        /// <summary>
        /// Changes BackColor only for the two named custom skins; any other skin keeps the current
        /// colour.
        /// </summary>
        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            switch (this.LookAndFeel.ActiveSkinName)
            {
                case "Custom Metropolis Dark":
                    this.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                    break;
                case "Custom Metropolis":
                    this.BackColor = System.Drawing.Color.White;
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 方法

        private void btOK_Click(object sender, EventArgs e)
        {
            // checkError runs first, and the && skips checkPwdDate when it fails. A bad date is
            // therefore reported only after the password errors are gone.
            if (!checkError() && !checkPwdDate())
            {
                //生成密码
                if (this.cbPwdType.Text.Trim() == "手工输入")
                {
                    newPwd = this.txPwd.Text.Trim();
                }
                else if (this.cbPwdType.Text.Trim() == "自动生成")
                {
                    newPwd = InitPwd();
                }
                if (!string.IsNullOrEmpty(this.dtPwd.Text))
                {
                    pwdDate = this.dtPwd.DateTime.ToString("yyyyMMdd");
                }
                // Setting DialogResult closes the form when it is shown modally, returning OK to
                // the caller.
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Builds a pool of 62 entries: the boxed integers 0–9 plus the chars A–Z and a–z. Eight
        /// times it picks a random index, appends that entry's text and removes it, so the pool
        /// shrinks from 62 to 55 and no character repeats. All entries are distinct, so Remove
        /// deletes exactly the picked one.
        /// </summary>
        private string InitPwd()
        {
            string tmp = "";
            System.Collections.ArrayList arr = new System.Collections.ArrayList();

            for (int i = 0; i < 10; i++)
            {
                arr.Add(i);
            }
            for (char j = 'A'; j <= 'Z'; j++)
            {
                arr.Add(j);
            }
            for (char k = 'a'; k <= 'z'; k++)
            {
                arr.Add(k);
            }

            using (System.Security.Cryptography.RandomNumberGenerator random = System.Security.Cryptography.RandomNumberGenerator.Create())
            {
                int count = 8;
                for (int i = 0; i < count; i++)
                {
                    int n = NextRandom(random, arr.Count);
                    tmp = tmp + arr[n];
                    arr.Remove(arr[n]);
                }
            }

            return tmp;
        }

        /// <summary>
        /// Returns a uniform index in [0, maxValue) using rejection sampling; maxValue must be
        /// positive. For maxValue 62, limit = (4294967295 / 62) * 62 = 4294967292. The four highest
        /// raw values are redrawn, so every remainder 0–61 is equally likely.
        /// </summary>
        private static int NextRandom(System.Security.Cryptography.RandomNumberGenerator random, int maxValue)
        {
            byte[] buffer = new byte[4];
            uint limit = (uint.MaxValue / (uint)maxValue) * (uint)maxValue;
            uint value;
            do
            {
                random.GetBytes(buffer);
                value = BitConverter.ToUInt32(buffer, 0);
            } while (value >= limit);
            return (int)(value % (uint)maxValue);
        }

        #endregion

        /// <summary>
        /// Choosing automatic generation disables and empties both password boxes, and choosing
        /// manual entry enables them again.
        /// </summary>
        private void cbPwdType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.cbPwdType.Text.Trim()))
            {
                string pwdType = this.cbPwdType.Text.Trim();
                if (pwdType == "自动生成")
                {
                    setEnable(false);
                }
                else if (pwdType == "手工输入")
                {
                    setEnable(true);
                }
            }
        }

        private void setEnable(bool flag)
        {
            if (this.InvokeRequired)
            {
                // Off the UI thread, the call is re-invoked on the form's thread with the flag
                // boxed into the argument array.
                SimpleB bb = new SimpleB(setEnable);
                this.Invoke(bb,new object[]{flag});
            }
            else
            {
                this.txPwd.Enabled = flag;
                this.txConfirmPwd.Enabled = flag;
                if (!flag)
                {
                    this.txPwd.Text = "";
                    this.txConfirmPwd.Text = "";
                }
            }
        }

        /// <summary>
        /// The hint with the password rules appears only in manual mode; MouseLeave hides it.
        /// </summary>
        private void txPwd_MouseEnter(object sender, EventArgs e)
        {
            if ("手工输入".Equals(this.cbPwdType.Text.Trim()))
            {
                this.toolTipController1.ShowHint("密码生成规则:\r\n1.密码仅包含英文字母与数字两种字符,字母区分大小写.\r\n2.密码由6至20个字符组成.\r\n3.密码不能包含连续3个相同的数字或字母.", this.txPwd, toolTipController1.ToolTipLocation);
            }
        }

        private void txPwd_MouseLeave(object sender, EventArgs e)
        {
            this.toolTipController1.HideHint();
        }

        /// <summary>
        /// Any edit to either password box clears every error icon of dxErrorProvider1, including
        /// the one on the other box.
        /// </summary>
        private void txPwd_EditValueChanged(object sender, EventArgs e)
        {
            this.dxErrorProvider1.ClearErrors();
        }

        private void txConfirmPwd_EditValueChanged(object sender, EventArgs e)
        {
            this.dxErrorProvider1.ClearErrors();
        }

        /// <summary>
        /// Returns true when a problem is found, and checks only in manual mode, so automatic mode
        /// always passes. The length, repeat and match checks run only when both boxes are
        /// non-empty. A mismatch is still flagged when the length check has already failed.
        /// </summary>
        private bool checkError()
        {
            bool error = false;
            this.dxErrorProvider1.ClearErrors();
            if (this.cbPwdType.Text.Trim() == "手工输入")
            {
                if (string.IsNullOrEmpty(this.txPwd.Text.Trim()))
                {
                    this.dxErrorProvider1.SetError(this.txPwd, new LanguageObject("Password Can't Be Empty!", "密码不能为空！").DisplayCaption);
                    error = true;
                }
                if (string.IsNullOrEmpty(this.txConfirmPwd.Text.Trim()))
                {
                    this.dxErrorProvider1.SetError(this.txConfirmPwd, new LanguageObject("Confirm Password Can't Be Empty!", "确认密码不能为空！").DisplayCaption);
                    error = true;
                }
                if (!error)
                {
                    // This local shadows the newPwd field, so validation never changes the field.
                    string newPwd = this.txPwd.Text.Trim();
                    if (newPwd.Length < 6)
                    {
                        this.dxErrorProvider1.SetError(this.txPwd, LOPwdLength.DisplayCaption);
                        error = true;
                    }
                    else
                    {
                        if (chechPwd(newPwd))
                        {
                            this.dxErrorProvider1.SetError(this.txPwd, LOPwdRepeat.DisplayCaption);
                            error = true;
                        }
                    }

                    string confirmPwd = this.txConfirmPwd.Text.Trim();
                    if (confirmPwd != newPwd)
                    {
                        this.dxErrorProvider1.SetError(this.txConfirmPwd, LOPwdComfirm.DisplayCaption);
                        error = true;
                    }
                }
            }

            return error;
        }

        /// <summary>
        /// Returns true when three identical characters are adjacent. For "ab111c" the match is
        /// found at index 2. Input shorter than 3 characters returns false, and the comparison is
        /// case-sensitive, so "aAa" passes.
        /// </summary>
        private bool chechPwd(string temp)
        {
            bool flag = false;
            char[] s = temp.ToCharArray();
            for (int i = 0; i < s.Length; i++)
            {
                if (i + 2 < s.Length)
                {
                    if (s[i] == s[i + 1] && s[i + 1] == s[i + 2])
                    {
                        flag = true;
                        break;
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Gives early feedback when focus leaves the box. An empty box is skipped here and
        /// reported by checkError on OK.
        /// </summary>
        private void txPwd_Leave(object sender, EventArgs e)
        {
            string newPwd = this.txPwd.Text.Trim();
            if (!string.IsNullOrEmpty(newPwd))
            {
                if (newPwd.Length < 6)
                {
                    this.dxErrorProvider1.SetError(this.txPwd, LOPwdLength.DisplayCaption);
                }
                else
                {
                    if (chechPwd(newPwd))
                    {
                        this.dxErrorProvider1.SetError(this.txPwd, LOPwdRepeat.DisplayCaption);
                    }
                }
            }
        }

        /// <summary>
        /// Compares only when both boxes are non-empty, so an empty confirmation raises no error
        /// until OK.
        /// </summary>
        private void txConfirmPwd_Leave(object sender, EventArgs e)
        {
            string newPwd = this.txPwd.Text.Trim();
            string confirmPwd = this.txConfirmPwd.Text.Trim();
            if (!string.IsNullOrEmpty(newPwd) && !string.IsNullOrEmpty(confirmPwd))
            {
                if (!newPwd.Equals(confirmPwd))
                {
                    this.dxErrorProvider1.SetError(this.txConfirmPwd, LOPwdComfirm.DisplayCaption);
                }
            }
        }

        private void dtPwd_EditValueChanged(object sender, EventArgs e)
        {
            if (!initDate)
            {
            }
        }

        /// <summary>
        /// Returns true when the chosen date is not strictly after the "SystemDate" environment
        /// value, so a date equal to it is rejected. An empty editor skips the check. If SystemDate
        /// cannot be parsed, the error is logged and false is returned, which lets OK proceed.
        /// </summary>
        private bool checkPwdDate()
        {
            bool flag = false;
            this.dxErrorProvider2.ClearErrors();
            if (!string.IsNullOrEmpty(this.dtPwd.Text.Trim()))
            {
                string SystemDate = LocalEnv.SystemEnv.GetEnvironment("SystemDate");
                try
                {
                    DateTime date = DateTime.ParseExact(SystemDate, "yyyyMMdd", null);
                    if (this.dtPwd.DateTime <= date)
                    {
                        flag = true;
                            this.dxErrorProvider2.SetError(this.dtPwd, "到期日必须大于今天");
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }

            return flag;
        }

        /// <summary>
        /// Creates the controls and reads their text, masks and layout from the form's resources.
        /// It also attaches the event handlers above and caps both password boxes at 20 characters,
        /// the upper bound named in the hint.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModifyPwd));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lbAccount = new DevExpress.XtraEditors.LabelControl();
            this.lbClientName = new DevExpress.XtraEditors.LabelControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cbPwdType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txConfirmPwd = new DevExpress.XtraEditors.TextEdit();
            this.dtPwd = new DevExpress.XtraEditors.DateEdit();
            this.txPwd = new DevExpress.XtraEditors.TextEdit();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.btOK = new DevExpress.XtraEditors.SimpleButton();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dxErrorProvider2 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbPwdType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txConfirmPwd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtPwd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtPwd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txPwd.Properties)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider2)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // lbAccount
            // 
            resources.ApplyResources(this.lbAccount, "lbAccount");
            this.lbAccount.Name = "lbAccount";
            // 
            // lbClientName
            // 
            resources.ApplyResources(this.lbClientName, "lbClientName");
            this.lbClientName.Name = "lbClientName";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.labelControl3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.cbPwdType, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl6, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl5, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.txConfirmPwd, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.dtPwd, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.txPwd, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelControl7, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelControl4, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 1, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // cbPwdType
            // 
            resources.ApplyResources(this.cbPwdType, "cbPwdType");
            this.dxErrorProvider2.SetIconAlignment(this.cbPwdType, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider1.SetIconAlignment(this.cbPwdType, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.cbPwdType.Name = "cbPwdType";
            this.cbPwdType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbPwdType.Properties.Buttons"))))});
            this.cbPwdType.Properties.Items.AddRange(new object[] {
            resources.GetString("cbPwdType.Properties.Items"),
            resources.GetString("cbPwdType.Properties.Items1")});
            this.cbPwdType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbPwdType.SelectedIndexChanged += new System.EventHandler(this.cbPwdType_SelectedIndexChanged);
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // txConfirmPwd
            // 
            resources.ApplyResources(this.txConfirmPwd, "txConfirmPwd");
            this.dxErrorProvider1.SetIconAlignment(this.txConfirmPwd, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider2.SetIconAlignment(this.txConfirmPwd, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.txConfirmPwd.Name = "txConfirmPwd";
            this.txConfirmPwd.Properties.Mask.EditMask = resources.GetString("txConfirmPwd.Properties.Mask.EditMask");
            this.txConfirmPwd.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txConfirmPwd.Properties.Mask.MaskType")));
            this.txConfirmPwd.Properties.MaxLength = 20;
            this.txConfirmPwd.Properties.PasswordChar = '*';
            this.txConfirmPwd.EditValueChanged += new System.EventHandler(this.txConfirmPwd_EditValueChanged);
            this.txConfirmPwd.Leave += new System.EventHandler(this.txConfirmPwd_Leave);
            // 
            // dtPwd
            // 
            resources.ApplyResources(this.dtPwd, "dtPwd");
            this.dtPwd.EditValue = null;
            this.dxErrorProvider2.SetIconAlignment(this.dtPwd, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider1.SetIconAlignment(this.dtPwd, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dtPwd.Name = "dtPwd";
            this.dtPwd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dtPwd.Properties.Buttons"))))});
            this.dtPwd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtPwd.EditValueChanged += new System.EventHandler(this.dtPwd_EditValueChanged);
            // 
            // txPwd
            // 
            resources.ApplyResources(this.txPwd, "txPwd");
            this.dxErrorProvider1.SetIconAlignment(this.txPwd, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.dxErrorProvider2.SetIconAlignment(this.txPwd, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            this.txPwd.Name = "txPwd";
            this.txPwd.Properties.Mask.EditMask = resources.GetString("txPwd.Properties.Mask.EditMask");
            this.txPwd.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txPwd.Properties.Mask.MaskType")));
            this.txPwd.Properties.MaxLength = 20;
            this.txPwd.Properties.PasswordChar = '*';
            this.txPwd.ToolTipController = this.toolTipController1;
            this.txPwd.EditValueChanged += new System.EventHandler(this.txPwd_EditValueChanged);
            this.txPwd.Leave += new System.EventHandler(this.txPwd_Leave);
            this.txPwd.MouseEnter += new System.EventHandler(this.txPwd_MouseEnter);
            this.txPwd.MouseLeave += new System.EventHandler(this.txPwd_MouseLeave);
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.checkEdit2, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.checkEdit1, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // checkEdit2
            // 
            resources.ApplyResources(this.checkEdit2, "checkEdit2");
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Properties.Caption = resources.GetString("checkEdit2.Properties.Caption");
            this.checkEdit2.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit2.Properties.RadioGroupIndex = 1;
            // 
            // checkEdit1
            // 
            resources.ApplyResources(this.checkEdit1, "checkEdit1");
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
            this.checkEdit1.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit1.Properties.RadioGroupIndex = 1;
            this.checkEdit1.TabStop = false;
            // 
            // btOK
            // 
            resources.ApplyResources(this.btOK, "btOK");
            this.btOK.Name = "btOK";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.Name = "btCancel";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbAccount, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbClientName, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // dxErrorProvider2
            // 
            this.dxErrorProvider2.ContainerControl = this;
            // 
            // ModifyPwd
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModifyPwd";
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbPwdType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txConfirmPwd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtPwd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtPwd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txPwd.Properties)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider2)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
