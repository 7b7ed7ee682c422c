/*
 * A WinForms dialog for changing an account's password and its expiry date. Setting Client fills
 * the account labels, preloads NewPwd from the client's stored password and sets the date editor
 * from its expiry date. The password is either typed twice and checked (length, no triple repeats,
 * match) or built as eight random distinct letters and digits. The OK button runs both checks,
 * then stores the results in NewPwd and PwdDate and sets DialogResult.OK. Callers read those two
 * properties only after the dialog returns OK.
 */
using Brivalin.Common;
using static Brivalin.Common.LocalEnv;
using Brivalin.Quariro.Utils.Public.Objects;
using Ats.Model.DataManager.StaticData;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using System;
using System.Collections;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace Brivalin.YG.Plugin.DataManager.ClientManage;

public class ModifyFlowPwd : XtraForm
{
    /// <summary>
    /// Holds the account being edited; set only through Client, so the controls are filled at the
    /// same moment.
    /// </summary>
    private YmClient client;

    private string newPwd;

    private string pwdDate;

    private bool initDate = false;

    /// <summary>
    /// Each LanguageObject holds an English and a Chinese message; DisplayCaption is the text
    /// passed to the error providers.
    /// </summary>
    private LanguageObject LOPwdComfirm = new LanguageObject("Two password input is not the same!", "两次密码输入不相同！");

    private LanguageObject LOPwdLength = new LanguageObject("Password Length Cannot Be Less Than Six!", "密码长度不能小于6！");

    private LanguageObject LOPwdRepeat = new LanguageObject("Cannot Contain Three Consecutive Characters With The Same!", "不能包含连续相同的3个字符！");

    private LabelControl labelControl1;

    private LabelControl labelControl2;

    private LabelControl lbAccount;

    private LabelControl lbClientName;

    private GroupBox groupBox1;

    private LabelControl labelControl3;

    private ComboBoxEdit cbPwdType;

    private LabelControl labelControl5;

    private LabelControl labelControl4;

    private LabelControl labelControl6;

    private DateEdit dtPwd;

    private TextEdit txConfirmPwd;

    private TextEdit txPwd;

    private LabelControl labelControl7;

    private CheckEdit checkEdit1;

    private SimpleButton btOK;

    private SimpleButton btCancel;

    private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;

    private CheckEdit checkEdit2;

    private TableLayoutPanel tableLayoutPanel1;

    private TableLayoutPanel tableLayoutPanel2;

    private TableLayoutPanel tableLayoutPanel3;

    private DevExpress.Utils.ToolTipController toolTipController1;

    private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider2;

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Set Client after construction, because setControl writes to controls that
    /// InitializeComponent creates.
    /// </summary>
    public YmClient Client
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

    /// <summary>
    /// Starts as the client's stored password. OK replaces it with the typed or generated value, or
    /// leaves it unchanged when neither combo item is selected.
    /// </summary>
    public string NewPwd
    {
        get
        {
            return newPwd;
        }
        set
        {
            newPwd = value;
        }
    }

    /// <summary>
    /// Set only when the date editor has text at OK, and always in yyyyMMdd form.
    /// </summary>
    public string PwdDate
    {
        get
        {
            return pwdDate;
        }
        set
        {
            pwdDate = value;
        }
    }

    public ModifyFlowPwd()
    {
        InitializeComponent();
    }

    private void setControl()
    {
        // Control properties must be set on the UI thread, so a call from another thread re-runs
        // this method there through Invoke.
        if (base.InvokeRequired)
        {
            Ats.Foundation.Utils.Simple method = setControl;
            Invoke(method, null);
        }
        else
        {
            if (client == null)
            {
                return;
            }
            lbAccount.Text = client.Account;
            lbClientName.Text = client.AccountName;
            if (!string.IsNullOrEmpty(client.PasswordExpirationDate))
            {
                initDate = true;
                try
                {
                    // An expiry string not in yyyyMMdd format is logged and leaves the date editor
                    // unchanged.
                    dtPwd.DateTime = DateTime.ParseExact(client.PasswordExpirationDate, "yyyyMMdd", null);
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }

                initDate = false;
            }

            if (!string.IsNullOrEmpty(client.Password))
            {
                newPwd = client.Password;
            }

            // A client whose status is "C" can view the dialog but cannot confirm it.
            if (client.ClientStatus == "C")
            {
                btOK.Enabled = false;
            }
        }
    }

    private void LookAndFeel_StyleChanged(object sender, EventArgs e)
    {
        // Only these two skin names change the background; any other skin keeps the current
        // colour.
        switch (base.LookAndFeel.ActiveSkinName)
        {
            case "Custom Metropolis Dark":
                BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
                break;
            case "Custom Metropolis":
                BackColor = System.Drawing.Color.White;
                break;
        }
    }

    private void btOK_Click(object sender, EventArgs e)
    {
        // Because of the short-circuit, checkPwdDate does not run when the password check fails,
        // so its date error is not refreshed on that click.
        if (checkError() || checkPwdDate())
        {
            return;
        }

        // These literals must match the combo items loaded from resources; any other text leaves
        // newPwd as it was.
        if (cbPwdType.Text.Trim() == "手工输入")
        {
            newPwd = txPwd.Text.Trim();
        }
        else if (cbPwdType.Text.Trim() == "自动生成")
        {
            newPwd = InitPwd();
        }

        if (!string.IsNullOrEmpty(dtPwd.Text))
        {
            pwdDate = dtPwd.DateTime.ToString("yyyyMMdd");
        }

        DialogResult = DialogResult.OK;
    }

    private void btCancel_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// Draws eight characters from a pool of 62 (digits 0-9, A-Z, a-z). Each pick is removed from
    /// the pool, so all characters differ and the result can never contain three identical
    /// characters in a row. The pool shrinks from 62 to 55 over the eight draws.
    /// </summary>
    private string InitPwd()
    {
        string text = "";
        ArrayList arrayList = new ArrayList();
        for (int i = 0; i < 10; i++)
        {
            arrayList.Add(i);
        }

        for (char c = 'A'; c <= 'Z'; c = (char)(c + 1))
        {
            arrayList.Add(c);
        }

        for (char c2 = 'a'; c2 <= 'z'; c2 = (char)(c2 + 1))
        {
            arrayList.Add(c2);
        }

        RandomNumberGenerator random = RandomNumberGenerator.Create();
        int num = 8;
        for (int j = 0; j < num; j++)
        {
            int index = NextIndex(random, arrayList.Count);
            text += arrayList[index];
            arrayList.Remove(arrayList[index]);
        }

        return text;
    }

    /// <summary>
    /// Returns an unbiased index in [0, max) by rejection sampling of 32-bit random values. For max
    /// 62, 2^32 % 62 is 4, so limit is 4294967292. The four highest values are redrawn, and each
    /// remainder then occurs exactly 69273666 times.
    /// </summary>
    private static int NextIndex(RandomNumberGenerator random, int max)
    {
        byte[] buffer = new byte[4];
        ulong range = 4294967296UL;
        ulong limit = range - range % (ulong)max;
        uint value;
        do
        {
            random.GetBytes(buffer);
            value = BitConverter.ToUInt32(buffer, 0);
        }
        while (value >= limit);

        return (int)(value % (uint)max);
    }

    private void cbPwdType_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(cbPwdType.Text.Trim()))
        {
            string text = cbPwdType.Text.Trim();
            if (text == "自动生成")
            {
                // Auto-generation disables and empties both text boxes, so typed text is never
                // used alongside a generated password.
                setEnable(flag: false);
            }
            else if (text == "手工输入")
            {
                setEnable(flag: true);
            }
        }
    }

    private void setEnable(bool flag)
    {
        if (base.InvokeRequired)
        {
            // Same thread marshalling as setControl, passing the flag through Invoke.
            Ats.Foundation.Utils.SimpleB method = setEnable;
            Invoke(method, flag);
            return;
        }

        txPwd.Enabled = flag;
        txConfirmPwd.Enabled = flag;
        if (!flag)
        {
            txPwd.Text = "";
            txConfirmPwd.Text = "";
        }
    }

    private void txPwd_MouseEnter(object sender, EventArgs e)
    {
        // The hint is shown only in manual mode, where the typing rules it lists apply.
        if ("手工输入".Equals(cbPwdType.Text.Trim()))
        {
            toolTipController1.ShowHint("密码生成规则:\r\n1.密码仅包含英文字母与数字两种字符,字母区分大小写.\r\n2.密码由6至20个字符组成.\r\n3.密码不能包含连续3个相同的数字或字母.", txPwd, toolTipController1.ToolTipLocation);
        }
    }

    private void txPwd_MouseLeave(object sender, EventArgs e)
    {
        toolTipController1.HideHint();
    }

    private void txPwd_EditValueChanged(object sender, EventArgs e)
    {
        // Any edit clears every error on dxErrorProvider1, including the one on the other box,
        // until the next validation.
        dxErrorProvider1.ClearErrors();
    }

    private void txConfirmPwd_EditValueChanged(object sender, EventArgs e)
    {
        dxErrorProvider1.ClearErrors();
    }

    /// <summary>
    /// Returns true when manual input is invalid; auto mode always passes. The length and repeat
    /// checks run only when both boxes are filled. The mismatch check runs even after a length
    /// error, so both boxes can show errors at once.
    /// </summary>
    private bool checkError()
    {
        bool flag = false;
        dxErrorProvider1.ClearErrors();
        if (cbPwdType.Text.Trim() == "手工输入")
        {
            if (string.IsNullOrEmpty(txPwd.Text.Trim()))
            {
                dxErrorProvider1.SetError(txPwd, new LanguageObject("Password Can't Be Empty!", "密码不能为空！").DisplayCaption);
                flag = true;
            }

            if (string.IsNullOrEmpty(txConfirmPwd.Text.Trim()))
            {
                dxErrorProvider1.SetError(txConfirmPwd, new LanguageObject("Confirm Password Can't Be Empty!", "确认密码不能为空！").DisplayCaption);
                flag = true;
            }

            if (!flag)
            {
                string text = txPwd.Text.Trim();
                // Checked on the trimmed text: "aab12" fails on length (5), while "aaab12" passes
                // length and then fails the repeat check.
                if (text.Length < 6)
                {
                    dxErrorProvider1.SetError(txPwd, LOPwdLength.DisplayCaption);
                    flag = true;
                }
                else if (chechPwd(text))
                {
                    dxErrorProvider1.SetError(txPwd, LOPwdRepeat.DisplayCaption);
                    flag = true;
                }

                string text2 = txConfirmPwd.Text.Trim();
                if (text2 != text)
                {
                    dxErrorProvider1.SetError(txConfirmPwd, LOPwdComfirm.DisplayCaption);
                    flag = true;
                }
            }
        }

        return flag;
    }

    /// <summary>
    /// Returns true if any three consecutive characters are equal, for example "ab111c" at index 2.
    /// Strings shorter than three never match.
    /// </summary>
    private bool chechPwd(string temp)
    {
        bool result = false;
        char[] array = temp.ToCharArray();
        for (int i = 0; i < array.Length; i++)
        {
            if (i + 2 < array.Length && array[i] == array[i + 1] && array[i + 1] == array[i + 2])
            {
                result = true;
                break;
            }
        }

        return result;
    }

    /// <summary>
    /// Gives early feedback when focus leaves the box, using the same rules as checkError. It does
    /// not clear earlier errors; edits do that.
    /// </summary>
    private void txPwd_Leave(object sender, EventArgs e)
    {
        string text = txPwd.Text.Trim();
        if (!string.IsNullOrEmpty(text))
        {
            if (text.Length < 6)
            {
                dxErrorProvider1.SetError(txPwd, LOPwdLength.DisplayCaption);
            }
            else if (chechPwd(text))
            {
                dxErrorProvider1.SetError(txPwd, LOPwdRepeat.DisplayCaption);
            }
        }
    }

    private void txConfirmPwd_Leave(object sender, EventArgs e)
    {
        string text = txPwd.Text.Trim();
        string text2 = txConfirmPwd.Text.Trim();
        // Reports a mismatch only when both boxes are filled, so leaving the confirm box empty
        // shows nothing here.
        if (!string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(text2) && !text.Equals(text2))
        {
            dxErrorProvider1.SetError(txConfirmPwd, LOPwdComfirm.DisplayCaption);
        }
    }

    /// <summary>
    /// The expiry must be strictly after the environment's "SystemDate" value, so a date equal to
    /// it is rejected. If that value fails to parse, the error is logged and the date is accepted.
    /// </summary>
    private bool checkPwdDate()
    {
        bool result = false;
        dxErrorProvider2.ClearErrors();
        if (!string.IsNullOrEmpty(dtPwd.Text.Trim()))
        {
            string environment = SystemEnv.GetEnvironment("SystemDate");
            try
            {
                DateTime t = DateTime.ParseExact(environment, "yyyyMMdd", null);
                if (dtPwd.DateTime <= t)
                {
                    result = true;
                    dxErrorProvider2.SetError(dtPwd, "到期日必须大于今天");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }

        return result;
    }

    /// <summary>
    /// Disposes the components container that owns the error providers and the tooltip controller.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// The password boxes are limited to 20 characters and masked with '*', and both combo items
    /// are loaded from resources. dxErrorProvider2 carries only the date error; dxErrorProvider1
    /// carries the password errors.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ModifyFlowPwd));
        labelControl1 = new DevExpress.XtraEditors.LabelControl();
        labelControl2 = new DevExpress.XtraEditors.LabelControl();
        lbAccount = new DevExpress.XtraEditors.LabelControl();
        lbClientName = new DevExpress.XtraEditors.LabelControl();
        groupBox1 = new System.Windows.Forms.GroupBox();
        tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
        tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
        checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
        checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
        dtPwd = new DevExpress.XtraEditors.DateEdit();
        labelControl6 = new DevExpress.XtraEditors.LabelControl();
        cbPwdType = new DevExpress.XtraEditors.ComboBoxEdit();
        labelControl5 = new DevExpress.XtraEditors.LabelControl();
        txConfirmPwd = new DevExpress.XtraEditors.TextEdit();
        labelControl3 = new DevExpress.XtraEditors.LabelControl();
        txPwd = new DevExpress.XtraEditors.TextEdit();
        labelControl7 = new DevExpress.XtraEditors.LabelControl();
        labelControl4 = new DevExpress.XtraEditors.LabelControl();
        btOK = new DevExpress.XtraEditors.SimpleButton();
        btCancel = new DevExpress.XtraEditors.SimpleButton();
        dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(components);
        tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        toolTipController1 = new DevExpress.Utils.ToolTipController(components);
        dxErrorProvider2 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(components);
        groupBox1.SuspendLayout();
        tableLayoutPanel2.SuspendLayout();
        tableLayoutPanel3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)checkEdit2.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)checkEdit1.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dtPwd.Properties.VistaTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dtPwd.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)cbPwdType.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)txConfirmPwd.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)txPwd.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dxErrorProvider1).BeginInit();
        tableLayoutPanel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)dxErrorProvider2).BeginInit();
        SuspendLayout();
        componentResourceManager.ApplyResources(labelControl1, "labelControl1");
        labelControl1.Name = "labelControl1";
        componentResourceManager.ApplyResources(labelControl2, "labelControl2");
        labelControl2.Name = "labelControl2";
        componentResourceManager.ApplyResources(lbAccount, "lbAccount");
        lbAccount.Name = "lbAccount";
        componentResourceManager.ApplyResources(lbClientName, "lbClientName");
        lbClientName.Name = "lbClientName";
        groupBox1.Controls.Add(tableLayoutPanel2);
        componentResourceManager.ApplyResources(groupBox1, "groupBox1");
        groupBox1.Name = "groupBox1";
        groupBox1.TabStop = false;
        componentResourceManager.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
        tableLayoutPanel2.Controls.Add(tableLayoutPanel3, 1, 2);
        tableLayoutPanel2.Controls.Add(dtPwd, 3, 0);
        tableLayoutPanel2.Controls.Add(labelControl6, 2, 0);
        tableLayoutPanel2.Controls.Add(cbPwdType, 1, 0);
        tableLayoutPanel2.Controls.Add(labelControl5, 0, 2);
        tableLayoutPanel2.Controls.Add(txConfirmPwd, 3, 1);
        tableLayoutPanel2.Controls.Add(labelControl3, 0, 0);
        tableLayoutPanel2.Controls.Add(txPwd, 1, 1);
        tableLayoutPanel2.Controls.Add(labelControl7, 2, 1);
        tableLayoutPanel2.Controls.Add(labelControl4, 0, 1);
        tableLayoutPanel2.Name = "tableLayoutPanel2";
        componentResourceManager.ApplyResources(tableLayoutPanel3, "tableLayoutPanel3");
        tableLayoutPanel3.Controls.Add(checkEdit2, 1, 0);
        tableLayoutPanel3.Controls.Add(checkEdit1, 0, 0);
        tableLayoutPanel3.Name = "tableLayoutPanel3";
        componentResourceManager.ApplyResources(checkEdit2, "checkEdit2");
        checkEdit2.Name = "checkEdit2";
        checkEdit2.Properties.Caption = componentResourceManager.GetString("checkEdit2.Properties.Caption");
        checkEdit2.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
        checkEdit2.Properties.RadioGroupIndex = 1;
        componentResourceManager.ApplyResources(checkEdit1, "checkEdit1");
        checkEdit1.Name = "checkEdit1";
        checkEdit1.Properties.Caption = componentResourceManager.GetString("checkEdit1.Properties.Caption");
        checkEdit1.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
        checkEdit1.Properties.RadioGroupIndex = 1;
        checkEdit1.TabStop = false;
        componentResourceManager.ApplyResources(dtPwd, "dtPwd");
        dtPwd.EditValue = null;
        dxErrorProvider2.SetIconAlignment(dtPwd, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
        dxErrorProvider1.SetIconAlignment(dtPwd, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
        dtPwd.Name = "dtPwd";
        dtPwd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
        {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)componentResourceManager.GetObject("dtPwd.Properties.Buttons"))
        });
        dtPwd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
        {
            new DevExpress.XtraEditors.Controls.EditorButton()
        });
        componentResourceManager.ApplyResources(labelControl6, "labelControl6");
        labelControl6.Name = "labelControl6";
        componentResourceManager.ApplyResources(cbPwdType, "cbPwdType");
        dxErrorProvider2.SetIconAlignment(cbPwdType, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
        dxErrorProvider1.SetIconAlignment(cbPwdType, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
        cbPwdType.Name = "cbPwdType";
        cbPwdType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
        {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)componentResourceManager.GetObject("cbPwdType.Properties.Buttons"))
        });
        cbPwdType.Properties.Items.AddRange(new object[2]
        {
            componentResourceManager.GetString("cbPwdType.Properties.Items"),
            componentResourceManager.GetString("cbPwdType.Properties.Items1")
        });
        cbPwdType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        cbPwdType.SelectedIndexChanged += new System.EventHandler(cbPwdType_SelectedIndexChanged);
        componentResourceManager.ApplyResources(labelControl5, "labelControl5");
        labelControl5.Name = "labelControl5";
        componentResourceManager.ApplyResources(txConfirmPwd, "txConfirmPwd");
        dxErrorProvider1.SetIconAlignment(txConfirmPwd, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
        dxErrorProvider2.SetIconAlignment(txConfirmPwd, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
        txConfirmPwd.Name = "txConfirmPwd";
        txConfirmPwd.Properties.Mask.EditMask = componentResourceManager.GetString("txConfirmPwd.Properties.Mask.EditMask");
        txConfirmPwd.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)componentResourceManager.GetObject("txConfirmPwd.Properties.Mask.MaskType");
        txConfirmPwd.Properties.MaxLength = 20;
        txConfirmPwd.Properties.PasswordChar = '*';
        txConfirmPwd.EditValueChanged += new System.EventHandler(txConfirmPwd_EditValueChanged);
        txConfirmPwd.Leave += new System.EventHandler(txConfirmPwd_Leave);
        componentResourceManager.ApplyResources(labelControl3, "labelControl3");
        labelControl3.Name = "labelControl3";
        componentResourceManager.ApplyResources(txPwd, "txPwd");
        dxErrorProvider1.SetIconAlignment(txPwd, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
        dxErrorProvider2.SetIconAlignment(txPwd, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
        txPwd.Name = "txPwd";
        txPwd.Properties.Mask.EditMask = componentResourceManager.GetString("txPwd.Properties.Mask.EditMask");
        txPwd.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)componentResourceManager.GetObject("txPwd.Properties.Mask.MaskType");
        txPwd.Properties.MaxLength = 20;
        txPwd.Properties.PasswordChar = '*';
        txPwd.EditValueChanged += new System.EventHandler(txPwd_EditValueChanged);
        txPwd.Leave += new System.EventHandler(txPwd_Leave);
        txPwd.MouseEnter += new System.EventHandler(txPwd_MouseEnter);
        txPwd.MouseLeave += new System.EventHandler(txPwd_MouseLeave);
        componentResourceManager.ApplyResources(labelControl7, "labelControl7");
        labelControl7.Name = "labelControl7";
        componentResourceManager.ApplyResources(labelControl4, "labelControl4");
        labelControl4.Name = "labelControl4";
        componentResourceManager.ApplyResources(btOK, "btOK");
        btOK.Name = "btOK";
        btOK.Click += new System.EventHandler(btOK_Click);
        componentResourceManager.ApplyResources(btCancel, "btCancel");
        btCancel.Name = "btCancel";
        btCancel.Click += new System.EventHandler(btCancel_Click);
        dxErrorProvider1.ContainerControl = this;
        componentResourceManager.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
        tableLayoutPanel1.Controls.Add(labelControl1, 0, 0);
        tableLayoutPanel1.Controls.Add(labelControl2, 0, 1);
        tableLayoutPanel1.Controls.Add(lbAccount, 1, 0);
        tableLayoutPanel1.Controls.Add(lbClientName, 1, 1);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        dxErrorProvider2.ContainerControl = this;
        componentResourceManager.ApplyResources(this, "$this");
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.Controls.Add(tableLayoutPanel1);
        base.Controls.Add(btCancel);
        base.Controls.Add(btOK);
        base.Controls.Add(groupBox1);
        base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = "ModifyFlowPwd";
        groupBox1.ResumeLayout(false);
        tableLayoutPanel2.ResumeLayout(false);
        tableLayoutPanel2.PerformLayout();
        tableLayoutPanel3.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)checkEdit2.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)checkEdit1.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)dtPwd.Properties.VistaTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)dtPwd.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)cbPwdType.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)txConfirmPwd.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)txPwd.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)dxErrorProvider1).EndInit();
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)dxErrorProvider2).EndInit();
        ResumeLayout(false);
    }
}
