/*
 * Drives a dialog that creates or edits one client record (YmClient) and hosts a trade-parameter
 * editor on its Transaction tab. Before setTypePo is called, IYmClientBLLService has to be set,
 * because Init calls it directly; ClientStatusMap is also needed when a record is passed.
 * setTypePo then loads the lookup lists, decides which fields can be edited, and copies the record
 * into the controls while isInit holds back database checks. Leave handlers validate fields as
 * they are edited, each writing to one of three error providers. btOK_Click refuses to save while
 * any provider holds an error, rebuilds ymClient from the controls in GetPo, and runs the insert
 * or update on a pool thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Ats.Foundation.Condition;
using Ats.Model.Common;
using Ats.Model.DataManager.StaticData;
using Ats.Model.YG;
using Brivalin.YG.Common.ComControl.AccountControl;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using static Brivalin.Common.LocalEnv;
using Brivalin.Frame.Utils;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.YG.Common.Helper;
using DevExpress.XtraEditors.DXErrorProvider;
using Brivalin.Common.Core;
using Ats.Foundation.Utils;

namespace Brivalin.YG.Plugin.DataManager.ClientManage;

/// <summary>
/// 客户信息 新增|修改
/// </summary>
public partial class AddClient : XtraForm
{
    /// <summary>
    /// Signature BtnEnable uses to post itself back through BeginInvoke when it is called off the
    /// UI thread.
    /// </summary>
    private delegate void BtnEnableDel(SimpleButton btn, bool status);

    /// <summary>
    /// Signature InitIdType uses to run itself on the UI thread through Invoke.
    /// </summary>
    private delegate void ListDel(List<string> list);

    public Color backColor = Color.White;

    public Color LForeColor = Color.Black;

    /// <summary>
    /// Maps a symbol group id (first side) to its display name (second side). BindcbSymbolGroup
    /// refills it, setControl reads it to show a record's group, and GetPo turns the selected name
    /// back into SymbolGroupId.
    /// </summary>
    public BidirectionalMapping<string, string> SymbolGroupMap = new BidirectionalMapping<string, string>();

    /// <summary>
    /// The record being edited. On Update it comes from setTypePo. On Add it holds whatever
    /// setTypePo was given until GetPo replaces it with a new YmClient at OK time, so the checks
    /// that test ymClient for null treat the client as new until then.
    /// </summary>
    public YmClient ymClient;

    public bool UpdateParent;

    public BidirectionalMapping<string, string> bankCodeMap = new BidirectionalMapping<string, string>();

    /// <summary>
    /// Maps an ID-type code to its display text. Fill it through IdTypeMap so the combo gets its
    /// items; GetPo reads it unconditionally.
    /// </summary>
    public BidirectionalMapping<string, string> idTypeMap;

    private string LoginStatus;

    private string ClientStatus;

    /// <summary>
    /// Maps a terminal's internal value to its display name. setTerminalMap rebuilds it, and
    /// rgTerminal items are matched to it by their Description.
    /// </summary>
    private BidirectionalMapping<string, string> terminalMap = new BidirectionalMapping<string, string>();

    private List<Adbchoicesvalues> terminal = new List<Adbchoicesvalues>();

    /// <summary>
    /// Mode string set by setTypePo. Every mode test in this class compares it with the exact
    /// literals "Add" or "Update", so any other value runs neither branch.
    /// </summary>
    private string type;

    /// <summary>
    /// True only while setControl copies a record into the controls. The change events that copying
    /// raises then skip the duplicate lookups in checkMobileEmailExist and checkExist, and do not
    /// clear lbSuper2.
    /// </summary>
    private bool isInit = false;

    /// <summary>
    /// Bilingual message pairs; what reaches the user is their DisplayCaption.
    /// </summary>
    private LanguageObject LOEmptyComfirm = new LanguageObject("Please Confirm The Information Is Completed", "请再确认信息填写完整！");

    private LanguageObject LOErrorNotEmpty = new LanguageObject("Can't Be Empty", "不能为空");

    /// <summary>
    /// True only while btSuper_ButtonClick runs, so btSuper_EditValueChanged can tell a value
    /// picked in the dialog apart from any other change.
    /// </summary>
    private bool clickSuper = false;

    private LanguageObject LO = new LanguageObject("Please select the client group", "分支机构不能创建客户，请选择客户组！");

    /// <summary>
    /// Set on the first OK press and never reset. From then on every watched edit re-runs
    /// checkEmpty, so the empty-field marks follow the user's changes.
    /// </summary>
    private bool okClick = false;

    private LanguageObject clientLength = new LanguageObject("ClientCode Length Must Be Fifteen", "交易账号长度应为15位");

    private LanguageObject LOCodeExist = new LanguageObject("ClientCode Already Exists", "交易账号已经存在");

    /// <summary>
    /// Trade-parameter editor hosted in the Transaction tab. InitUI creates it; Init points it at
    /// the account on Update, and btOK_Click does the same after a successful insert.
    /// </summary>
    private TradeParasSetUI TradesetUI;

    /// <summary>
    /// Parent code and parent name taken from the picker dialog when a client group is chosen.
    /// btSuper_EditValueChanged builds the account prefix from account and falls back to
    /// accountname for the symbol-group lookup; the Add duplicate check for "Both" also filters by
    /// account.
    /// </summary>
    private string account;

    private string accountname;

    private TableLayoutPanel tableLayoutPanel1;

    private TableLayoutPanel tableLayoutPanel2;

    private LabelControl lbSuper;

    private LabelControl lbAccount;

    private ButtonEdit btSuper;

    /// <summary>
    /// First eight characters of the 15-character account, filled from the parent code on Add.
    /// </summary>
    private TextEdit txAccount;

    /// <summary>
    /// Last seven characters of the account (MaxLength 7 in the designer); checkAccount validates
    /// it on Leave and again at OK.
    /// </summary>
    private TextEdit txAccount2;

    private LabelControl lbSuper2;

    private DevExpress.XtraTab.XtraTabControl xtraTabControl1;

    private DevExpress.XtraTab.XtraTabPage Details;

    private DevExpress.XtraTab.XtraTabPage Transaction;

    private TableLayoutPanel tableLayoutPanel14;

    private GroupBox groupBox1;

    private TableLayoutPanel tableLayoutPanel3;

    private TableLayoutPanel tableLayoutPanel5;

    private CheckEdit ckClientW;

    private CheckEdit ckClientF;

    private CheckEdit ckClientN;

    private CheckEdit ckClientC;

    private TableLayoutPanel tableLayoutPanel4;

    private CheckEdit ckClientType1;

    private CheckEdit ckClientType2;

    private TableLayoutPanel tableLayoutPanel15;

    private CheckEdit ckLoginStatus1;

    private CheckEdit ckLoginStatus2;

    private LabelControl labelControl1;

    private TextEdit txClient;

    private LabelControl labelControl3;

    private ComboBoxEdit cbIDtype;

    private ComboBoxEdit cbSymbolGroup;

    private TextEdit txEmail;

    private LabelControl labelControl6;

    private LabelControl labelControl17;

    private TextEdit txIdNm;

    private LabelControl labelControl5;

    private LabelControl labelControl18;

    private LabelControl labelControl7;

    private LabelControl labelControl8;

    private ComboBoxEdit cdnationality;

    private LabelControl labelControl34;

    private GroupBox groupBox6;

    private TableLayoutPanel tableLayoutPanel16;

    private LabelControl labelControl36;

    private CheckedListBoxControl rgTerminal;

    private TableLayoutPanel tableLayoutPanel6;

    private TextEdit txShortname;

    private LabelControl labelControl41;

    /// <summary>
    /// Holds the mobile, office and email format errors, the duplicate marks from setError, and the
    /// account-suffix errors from checkAccount and setExist.
    /// </summary>
    private DXErrorProvider dxErrorProvider2;

    private DevExpress.Utils.ToolTipController toolTipController1;

    /// <summary>
    /// Holds only the ID-number errors; checkIdNm clears it each time it runs.
    /// </summary>
    private DXErrorProvider dxErrorProvider3;

    /// <summary>
    /// Holds only the empty-field marks; checkEmpty clears and rebuilds it on every call.
    /// </summary>
    private DXErrorProvider dxErrorProvider1;

    private GroupBox groupBox4;

    private TableLayoutPanel tableLayoutPanel9;

    private TableLayoutPanel tableLayoutPanel11;

    private CheckEdit ckMess1;

    private CheckEdit ckMail1;

    private LabelControl labelControl19;

    private ComboBoxEdit cbPwdType;

    private LabelControl labelControl23;

    private GroupBox groupBox3;

    private TableLayoutPanel tableLayoutPanel17;

    private TextEdit txAddress;

    private LabelControl labelControl16;

    private TextEdit txFax;

    private LabelControl labelControl13;

    private TextEdit txOffice;

    private LabelControl labelControl15;

    private TextEdit txMobile;

    private LabelControl labelControl14;

    private LabelControl labelControl33;

    private LabelControl labelControl4;

    private ComboBoxEdit comboBoxEdit1;

    private ImageCollection imageCollection1;

    private TableLayoutPanel tableLayoutPanel7;

    private SimpleButton btCancel;

    private SimpleButton btOK;

    /// <summary>
    /// Assigning a map appends all its display texts to cbIDtype without clearing the combo first,
    /// so every assignment adds the items again.
    /// </summary>
    public BidirectionalMapping<string, string> IdTypeMap
    {
        get
        {
            return idTypeMap;
        }
        set
        {
            idTypeMap = value;
            BindIdType();
        }
    }

    /// <summary>
    /// setControl uses this map to turn a record's ClientStatus into one of the codes C, N, W or F,
    /// so it must be set before setTypePo is given a record.
    /// </summary>
    public BidirectionalMapping<string, string> ClientStatusMap { get; set; }

    /// <summary>
    /// Assigning the list rebuilds terminalMap and adds list items to rgTerminal, but items already
    /// in rgTerminal are not removed. The first item is checked here only if type is already "Add";
    /// otherwise setControl's no-record branch does that.
    /// </summary>
    public List<Adbchoicesvalues> Terminal
    {
        get
        {
            return terminal;
        }
        set
        {
            terminal = value;
            setTerminalMap();
        }
    }

    /// <summary>
    /// Source of every lookup, duplicate count and save in this form; Init uses it without a null
    /// check.
    /// </summary>
    public IYmClientBLLService IYmClientBLLService { get; set; }

    public AddClient()
    {
        InitializeComponent();
        // Subscribes to theme changes and applies the current theme once now. The handler ignores
        // its arguments, so passing nulls is fine.
        Brivalin.Frame.Utils.ThemeAndMainColor.ThemeChanged += ThemeAndMainColor_ThemeChanged;
        ThemeAndMainColor_ThemeChanged(null, null);
        // Needs the Transaction tab that InitializeComponent creates.
        InitUI();
    }

    private void BindIdType()
    {
        if (idTypeMap != null)
        {
            cbIDtype.Properties.Items.AddRange(idTypeMap.GetAllT2());
        }
    }

    /// <summary>
    /// 根据修改或增加  进行不同初始化操作
    /// </summary>
    /// <param name="ty"></param>
    /// <param name="clienPo"></param>
    public void setTypePo(string ty, YmClient clienPo)
    {
        // ymClient has to be assigned before Init, because Init reads ymClient.ParentCode on
        // Update.
        ymClient = clienPo;
        type = ty;
        Init(ty);
        // Update locks the identity fields and opens the status radios and the Transaction tab;
        // Add does the reverse.
        if (type == "Update")
        {
            setEnable(false);
        }
        else if (type == "Add")
        {
            setEnable(true);
        }
        //LoadForm
        setControl(clienPo);
    }

    private void Init(string str)
    {
        // Re-runs itself on the UI thread when called from another thread, since it fills combos
        // and toggles controls.
        if (base.InvokeRequired)
        {
            SimpleStr d = Init;
            Invoke(d, str);
            return;
        }
        // Nationalities load in both modes. BindcdNationality only appends, so calling Init again
        // would list them twice.
        List<YgCountryCode> ygCountryCodeList = IYmClientBLLService.SelectYgCountryCode(); //国籍数据

        //绑定国籍
        BindcdNationality(ygCountryCodeList);
        if (str == "Add")
        {
            // groupBox4 holds cbPwdType, comboBoxEdit1 and the ckMess1/ckMail1 pair; it is shown
            // on Add and hidden on Update.
            groupBox4.Visible = true;
        }
        else if (str == "Update")
        {
            List<YgSymbolGroup> ygSymbolGroupList = IYmClientBLLService.SelectYgSymbolGroup();
            List<YgAtsgroupSymbolgroup> atsgroupsymbol = IYmClientBLLService.SelectYgAtsGroupSymbolGroup(ymClient.ParentCode);
            // Symbol groups are offered only when the parent code has linked groups. Otherwise the
            // combo stays empty and checkEmpty flags it at OK.
            if (atsgroupsymbol.Count > 0)
            {
                BindcbSymbolGroup(ygSymbolGroupList, atsgroupsymbol);
            }

            Transaction.PageEnabled = true;
            string account = ymClient.Account;
            // The same fixed symbol group and empty version are passed after a successful insert
            // in btOK_Click.
            string symbolGroup = "IXRIDEX";
            string version = ""; //采用默认版本
            OrganizationEnum organLayer = OrganizationEnum.客户;
            TradesetUI.invokeSetMethod(account, symbolGroup, organLayer, version);
            groupBox4.Visible = false;
        }
    }

    private void setTerminalMap()
    {
        terminalMap.Clear();
        // Only internal values C, W and A get a list item. Other choices still enter terminalMap,
        // but nothing in rgTerminal can select them.
        List<string> RadioVaules = new List<string> { "C", "W", "A" };
        foreach (Adbchoicesvalues v in terminal)
        {
            terminalMap.Add(v.Internalvalue, v.Itemdisplayname);
            if (RadioVaules.Contains(v.Internalvalue))
                createRadio(v.Itemdisplayname);
        }
        // On Add the first item starts checked. Setting SelectedIndex to -1 drops the selection
        // highlight and keeps the check.
        if (rgTerminal.Items.Count > 0 && type == "Add")
        {
            rgTerminal.Items[0].CheckState = CheckState.Checked;
            rgTerminal.SelectedIndex = -1;
        }
    }

    private void createRadio(string radioName)
    {
        // Items carry no value, only a Description, so every later lookup matches them by display
        // name through terminalMap.
        rgTerminal.Items.Add(new CheckedListBoxItem(null, radioName));
    }

    private void InitUI()
    {
        // Gets the editor from the Spring container by name and docks it to fill the Transaction
        // tab.
        TradesetUI = SpringHelper.GetObject<Control>("TradeParasSetUI") as TradeParasSetUI;
        TradesetUI.Dock = DockStyle.Fill;
        Transaction.Controls.Add(TradesetUI);
    }

    private void ThemeAndMainColor_ThemeChanged(object sender, StyleEventArgs e)
    {
        LForeColor = base.ForeColor;
        // Only the themes "black" and "white", in any case, change the button style and back
        // colour; any other theme leaves them as they are.
        switch (Brivalin.Frame.Utils.ThemeAndMainColor.Theme.ToLower())
        {
            case "black":
                btCancel.ButtonStyle = BorderStyles.Default;
                btOK.ButtonStyle = BorderStyles.Default;
                this.BackColor = Color.FromArgb(51, 51, 51);
                break;
            case "white":
                btCancel.ButtonStyle = BorderStyles.UltraFlat;
                btOK.ButtonStyle = BorderStyles.UltraFlat;
                this.BackColor = Color.White;
                break;
        }
    }

    /// <summary>
    /// 修改 客户信息 界面赋值
    /// </summary>
    /// <param name="po"></param>
    private void setControl(YmClient po)
    {
        isInit = true;
        if (po != null)
        {
            btSuper.Text = po.ParentCode;
            // Splits the stored account into an eight-character prefix and the rest. For example,
            // "123456780000001" gives "12345678" and "0000001". Replace removes every occurrence
            // of the prefix, not only the leading one.
            txAccount.Text = po.Account.Substring(0, 8);
            txAccount2.Text = po.Account.Replace(txAccount.Text, "");
            txClient.Text = po.AccountName;
            txShortname.Text = po.Info4;
            // Shows the ID type's display text when the map knows the code; otherwise it shows the
            // raw code.
            cbIDtype.Text = (idTypeMap != null && po.IdType != null && idTypeMap.ContainsT1(po.IdType)) ? idTypeMap.GetT2(po.IdType) : po.IdType;
            txIdNm.Text = po.IdNumber;
            cdnationality.Text = po.Info2;
            // The status is turned into a code through ClientStatusMap. A code other than C, N, W
            // or F leaves all four status radios as they were.
            if (ClientStatusMap.GetT1(po.ClientStatus) == "C")
            {
                ckClientC.Checked = true;
            }
            else if (ClientStatusMap.GetT1(po.ClientStatus) == "N")
            {
                ckClientN.Checked = true;
            }
            else if (ClientStatusMap.GetT1(po.ClientStatus) == "W")
            {
                ckClientW.Checked = true;
            }
            else if (ClientStatusMap.GetT1(po.ClientStatus) == "F")
            {
                ckClientF.Checked = true;
            }

            if (!string.IsNullOrEmpty(po.SymbolGroupId))
                cbSymbolGroup.Text = SymbolGroupMap.GetT2(po.SymbolGroupId);

            // S checks ckLoginStatus1 and N checks ckLoginStatus2; any other value leaves both
            // unchanged.
            if (po.LoginedStatus == "N")
            {
                ckLoginStatus2.Checked = true;
            }
            else if (po.LoginedStatus == "S")
            {
                ckLoginStatus1.Checked = true;
            }
            // Only N is handled. Any other client type leaves both type radios as the designer
            // left them.
            if (po.ClientType == "N")
            {
                ckClientType1.Checked = true;
            }
            
            txEmail.Text = po.Email;

            txMobile.Text = po.MobilePhone;
            txOffice.Text = po.OfficePhone;
            txFax.Text = po.Fax;
            txAddress.Text = po.Address;
            // Stored terminals are a comma list of internal values, checked in rgTerminal by their
            // display names.
            if (!string.IsNullOrEmpty(po.TerminalType))
            {
                setRadioCheck(po.TerminalType);
                rgTerminal.SelectedIndex = -1;
            }
        }
        else
        {
            // With no record, the first terminal item becomes the default.
            if (rgTerminal.Items.Count > 0)
                rgTerminal.Items[0].CheckState = CheckState.Checked;
        }
        isInit = false;
    }

    /// <summary>
    /// Refills cbIDtype from list, filtered by the client-type radio. ckClientType1 keeps only 身份证,
    /// ckClientType2 keeps only 组织机构代码, and with neither checked every entry is kept. The first
    /// entry is then selected.
    /// </summary>
    private void InitIdType(List<string> list)
    {
        if (base.InvokeRequired)
        {
            ListDel d = InitIdType;
            // When called from another thread after the form is disposed or before it has a
            // handle, it returns without doing anything, because Invoke needs a live handle.
            if (!IsDisposed && IsHandleCreated)
            {
                Invoke(d, list);
            }
            return;
        }
        if (list != null)
        {
            cbIDtype.Properties.Items.Clear();
            foreach (string item in list)
            {
                if (ckClientType1.Checked)
                {
                    if (!item.Equals("身份证"))
                    {
                        continue;
                    }
                }
                else if (ckClientType2.Checked)
                {
                    if (!item.Equals("组织机构代码"))
                    {
                        continue;
                    }
                }
                cbIDtype.Properties.Items.Add(item);
            }
            cbIDtype.SelectedIndex = 0;
        }
    }

    /// <summary>
    /// Example: "C,W" checks the items whose Description equals the display names for C and W in
    /// terminalMap. Unknown codes are ignored, and checks that are already set are never cleared.
    /// </summary>
    private void setRadioCheck(string terminalType)
    {
        foreach (string s in stringToList(terminalType))

        {
            if (terminalMap.ContainsT1(s))
            {
                string r = terminalMap.GetT2(s);
                foreach (CheckedListBoxItem radio in rgTerminal.Items)

                {
                    if (radio.Description == r)
                        radio.CheckState = CheckState.Checked;
                }
            }
        }
    }

    private string[] stringToList(string terminalType)
    {
        string[] list = null;
        // "C,,W" gives {"C","W"} because empty parts are dropped; "C" gives {"C"}. A string
        // without commas always becomes a single element.
        if (terminalType.Contains(','))
            list = terminalType.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        else
            list = new string[] { terminalType };
        return list;
    }

    /// <summary>
    /// 设置部分  字段的可编辑性
    /// </summary>
    /// <param name="flag"></param>
    private void setEnable(bool flag)
    {
        // A true flag (Add) enables the parent, suffix, name, ID type, ID number and
        // ckClientType2, and disables the C, N and F status radios and the Transaction tab. A
        // false flag (Update) inverts each of these.
        if (base.InvokeRequired)
        {
            SimpleB d = setEnable;
            Invoke(d, flag);
            return;
        }
        btSuper.Enabled = flag;
        txAccount2.Enabled = flag;
        txClient.Enabled = flag;
        cbIDtype.Enabled = flag;
        txIdNm.Enabled = flag;
        ckClientType2.Enabled = flag;
        ckClientC.Enabled = !flag;
        ckClientN.Enabled = !flag;
        ckClientF.Enabled = !flag;
        Transaction.PageEnabled = !flag;
        // btSuper ends up enabled in both modes, whatever the first assignment set.
        btSuper.Enabled = true;
    }

    private void GetPo()
    {
        // On Add a fresh record replaces ymClient. On Update the loaded record is edited in place,
        // so values not written below, such as the password, are kept.
        if (type == "Add")
        {
            ymClient = new YmClient();
        }
        // Account is prefix plus suffix, for example "12345678" + "0000001".
        ymClient.Account = txAccount.Text + txAccount2.Text;
        ymClient.ParentCode = btSuper.Text;
        // Needs at least 4 characters in txAccount; btOK_Click reaches here only after checkEmpty
        // has found the prefix filled.
        ymClient.MemberCode = txAccount.Text.Substring(0, 4);
        ymClient.AccountName = txClient.Text;
        ymClient.ClientType = "N";
        ymClient.Info4 = txShortname.Text;
        // The selected display name is turned back into its id through SymbolGroupMap.
        ymClient.SymbolGroupId = SymbolGroupMap.GetT1(cbSymbolGroup.Text);
        ymClient.TerminalType = getTerminalValue();
        ymClient.Info2 = cdnationality.Text;
        // Turns the combo's display text back into its code through idTypeMap.
        ymClient.IdType = idTypeMap.GetT1(cbIDtype.Text);
        ymClient.IdNumber = txIdNm.Text;
        ymClient.Email = txEmail.Text;
        // Radios are tested in the order C, N, W, F. If none is checked, ClientStatus keeps
        // whatever ymClient already held; the same holds for LoginedStatus below.
        if (ckClientC.Checked)
        {
            ymClient.ClientStatus = "C";
        }
        else if (ckClientN.Checked)
        {
            ymClient.ClientStatus = "N";
        }
        else if (ckClientW.Checked)
        {
            ymClient.ClientStatus = "W";
        }
        else if (ckClientF.Checked)
        {
            ymClient.ClientStatus = "F";
        }
        if (ckLoginStatus1.Checked)
        {
            ymClient.LoginedStatus = "S";
        }
        else if (ckLoginStatus2.Checked)
        {
            ymClient.LoginedStatus = "N";
        }
        ymClient.MobilePhone = txMobile.Text;
        ymClient.OfficePhone = txOffice.Text;
        ymClient.Fax = txFax.Text;
        ymClient.Address = txAddress.Text;
        if (type == "Add")
        {
            // Creation date, password and Info5 are set only on Add; each of the two secrets comes
            // from InitPwd.
            ymClient.CreateDate = SystemEnv.GetEnvironment("SystemDate");
            Random rd = new Random();
            int number = rd.Next(100);
            ymClient.Password = InitPwd(number);
            int number2 = rd.Next(100);
            ymClient.Info5 = InitPwd(number2);
        }
        // These fixed values are written on both Add and Update, replacing whatever the loaded
        // record held.
        ymClient.Market = "G";
        ymClient.OnlyOpenIndicator = "N";
        ymClient.SuspendedIndicator = "N";
        ymClient.AuditCurrent = "Y";
        ymClient.OpenAccountType = "A";
        ymClient.LoginAccountType = "A,M,E,T";
        ymClient.OpenAccountBy = "P";
        ymClient.ActiveType = "A";
        ymClient.ClientTradeType = "P";
        ymClient.Info3 = UserInfo.UserName;
    }

    /// <summary>
    /// Builds an 8-character string of distinct characters from a 62-symbol pool: digits 0-9, then
    /// A-Z, then a-z. Each round draws 4 bytes from RandomNumberGenerator, takes them modulo the
    /// pool's current size and removes the chosen symbol, so the pool shrinks from 62 to 55 and no
    /// symbol repeats. Example: a first draw of 75 gives 75 % 62 = 13, the fourteenth entry, "D".
    /// </summary>
    private string InitPwd(int a)
    {
        string pwd = "";
        ArrayList allchars = new ArrayList();
        for (int i = 0; i < 10; i++)
        {
            allchars.Add(i);
        }
        for (char j = 'A'; j <= 'Z'; j++)
        {
            allchars.Add(j);
        }
        for (char m = 'a'; m <= 'z'; m++)
        {
            allchars.Add(m);
        }
        int j2 = 8;
        using (RandomNumberGenerator rd = RandomNumberGenerator.Create())
        {
            byte[] buffer = new byte[4];
            for (int k = 0; k < j2; k++)
            {
                rd.GetBytes(buffer);
                int num = (int)(BitConverter.ToUInt32(buffer, 0) % (uint)allchars.Count);
                pwd += allchars[num];
                // Remove deletes the first equal entry. All pool entries differ, so exactly the
                // chosen one goes.
                allchars.Remove(allchars[num]);
            }
        }
        return pwd;
    }

    private void txMobile_Leave(object sender, EventArgs e)
    {
        // Formats are checked first. The duplicate lookup runs only for a well-formed number that
        // differs from the loaded record's number, or when there is no record.
        if (checkPhoneOfficeEmail())
        {
            if (ymClient == null || !txMobile.Text.Trim().Equals(ymClient.MobilePhone))
            {
                checkMobileEmailExist("Mobile");
            }
        }
    }

    private void txOffice_Leave(object sender, EventArgs e)
    {
        // Re-running the format check also clears the mobile and email marks on dxErrorProvider2,
        // including any duplicate mark set by setError.
        checkPhoneOfficeEmail();
    }

    private void txEmail_Leave(object sender, EventArgs e)
    {
        // An empty email skips the duplicate lookup; only a changed, well-formed address is looked
        // up.
        if (checkPhoneOfficeEmail() && txEmail.Text.Trim() != "")
        {
            if (ymClient == null || !txEmail.Text.Trim().Equals(ymClient.Email))
            {
                checkMobileEmailExist("Email");
            }
        }
    }

    /// <summary>
    /// Joins the internal values of the checked items in list order, for example "C,A" when the
    /// items for C and A are checked. With nothing checked it returns an empty string; items whose
    /// text is missing from terminalMap are skipped.
    /// </summary>
    private string getTerminalValue()
    {
        string result = "";
        foreach (CheckedListBoxItem radio in rgTerminal.Items)
        {
            if (radio.CheckState == CheckState.Checked && terminalMap.ContainsT2(radio.Description))
            {
                if (string.IsNullOrEmpty(result))
                    result += terminalMap.GetT1(radio.Description);
                else
                    result = result + "," + terminalMap.GetT1(radio.Description);
            }
        }
        return result;
    }

    /// <summary>
    /// Counts YM_CLIENT rows that match the typed mobile number and/or email, and marks the field
    /// through setError when any exist; it returns false if a duplicate was found. While isInit is
    /// set or no service is injected it queries nothing and returns true. checkType is "Mobile",
    /// "Email" or "Both"; any other value queries nothing.
    /// </summary>
    private bool checkMobileEmailExist(string checkType)
    {
        bool flag = true;
        if (!isInit && IYmClientBLLService != null)
        {
            Condition conditon = new Condition();
            conditon.TableName = "YM_CLIENT";//客户表
            // On Update, a value equal to the loaded record's own is not looked up, so the client
            // never collides with itself.
            if (!"Add".Equals(type))
            {
                if (checkType.Equals("Both"))
                {
                    if (ymClient != null && ! ymClient.MobilePhone.Equals(txMobile.Text.Trim()))
                    {
                        if (!string.IsNullOrEmpty(txMobile.Text.Trim()))
                        {
                            conditon.AndCondition("MOBILE_PHONE", txMobile.Text.Trim());
                        }
                        int count = IYmClientBLLService.SelectYmClientCount(conditon);
                        if (count > 0)
                        {
                            flag = false;
                            setError("Mobile");
                        }
                    }
                    if (!string.IsNullOrEmpty(txEmail.Text.Trim()))
                    {
                        if (ymClient != null && !ymClient.Email.Equals(txEmail.Text.Trim()))
                        {
                            if (!string.IsNullOrEmpty(txEmail.Text.Trim()))
                            {
                                conditon.AndCondition("Email", txEmail.Text.Trim());
                            }
                            int count = IYmClientBLLService.SelectYmClientCount(conditon);
                            if (count > 0)
                            {
                                flag = false;
                                setError("Email");
                            }
                        }
                    }
                }
                else if (checkType.Equals("Mobile"))
                {
                    if (ymClient != null && !ymClient.MobilePhone.Equals(txMobile.Text.Trim()))
                    {
                        if (!string.IsNullOrEmpty(txMobile.Text.Trim()))
                        {
                            conditon.AndCondition("MOBILE_PHONE", txMobile.Text.Trim());
                        }
                        int count = IYmClientBLLService.SelectYmClientCount(conditon);
                        if (count > 0)
                        {
                            flag = false;
                            setError(checkType);
                        }
                    }
                }
                else if (checkType.Equals("Email"))
                {
                    if (!string.IsNullOrEmpty(txEmail.Text.Trim()))
                    {
                        if (ymClient != null && !ymClient.Email.Equals(txEmail.Text.Trim()))
                        {
                            if (!string.IsNullOrEmpty(txEmail.Text.Trim()))
                            {
                                conditon.AndCondition("Email", txEmail.Text.Trim());
                            }
                            int count = IYmClientBLLService.SelectYmClientCount(conditon);
                            if (count > 0)
                            {
                                flag = false;
                                setError(checkType);
                            }
                        }
                    }
                }
            }
            else
            {
                // Add with "Both": mobile and email get separate conditions, and each is also
                // filtered by the parent account from the picker when one was chosen.
                if (checkType.Equals("Both"))
                {
                    Condition conditonM = new Condition();
                    conditonM.TableName = "YM_CLIENT";//客户表

                    if (!string.IsNullOrEmpty(account))
                    {
                        conditonM.AndCondition("ACCOUNT", account);
                    }
                    if (!string.IsNullOrEmpty(txMobile.Text.Trim()))
                    {
                        conditonM.AndCondition("MOBILE_PHONE", txMobile.Text.Trim());
                    }
                    int countM = IYmClientBLLService.SelectYmClientCount(conditonM);
                    if (countM > 0)
                    {
                        flag = false;
                        setError("Mobile");
                    }

                    Condition conditonE = new Condition();
                    conditonE.TableName = "YM_CLIENT";//客户表

                    if (!string.IsNullOrEmpty(account))
                    {
                        conditonE.AndCondition("ACCOUNT", account);
                    }
                    if (!string.IsNullOrEmpty(txEmail.Text.Trim()))
                    {
                        conditonE.AndCondition("Email", txEmail.Text.Trim());
                    }
                    int count = IYmClientBLLService.SelectYmClientCount(conditonE);
                    if (count > 0)
                    {
                        flag = false;
                        setError("Email");
                    }
                }
                else if (checkType.Equals("Mobile"))
                {
                    if (!string.IsNullOrEmpty(txMobile.Text.Trim()))
                    {
                        conditon.AndCondition("MOBILE_PHONE", txMobile.Text.Trim());
                    }
                    int count = IYmClientBLLService.SelectYmClientCount(conditon);
                    if (count > 0)
                    {
                        flag = false;
                        setError(checkType);
                    }
                }
                else if (checkType.Equals("Email"))
                {
                    if (!string.IsNullOrEmpty(txEmail.Text.Trim()))
                    {
                        conditon.AndCondition("Email", txEmail.Text.Trim());
                    }
                    int count = IYmClientBLLService.SelectYmClientCount(conditon);
                    if (count > 0)
                    {
                        flag = false;
                        setError(checkType);
                    }
                }
            }
        }
        return flag;
    }

    private void setError(string type)
    {
        if (base.InvokeRequired)
        {
            SimpleStr d = setError;
            Invoke(d, type);
            return;
        }
        // Only "Mobile" and "Email" produce a mark, placed on the matching field of
        // dxErrorProvider2; any other value does nothing.
        if (!string.IsNullOrEmpty(type))
        {
            if ("Mobile".Equals(type))
            {
                dxErrorProvider2.SetError(txMobile, "该手机号已绑定账户");
            }
            else if ("Email".Equals(type))
            {
                dxErrorProvider2.SetError(txEmail, "该邮箱已绑定账户");
            }
        }
    }

    private bool checkPhoneOfficeEmail()
    {
        bool flag = true;
        // Clears the phone, office and email errors on this provider first, then re-marks only
        // the phone and email problems it finds.
        dxErrorProvider2.SetError(txMobile, "");
        dxErrorProvider2.SetError(txOffice, "");
        dxErrorProvider2.SetError(txEmail, "");
        // Mobile: an empty value passes, and any non-empty value shorter than 11 characters fails;
        // the designer caps the field at 11.
        if (!string.IsNullOrEmpty(txMobile.Text.Trim()) && txMobile.Text.Trim().Length < 11)
        {
            flag = false;
            dxErrorProvider2.SetError(txMobile, "手机号长度必须为11位");
        }
        // Office: an area code of 2-5 digits, a hyphen, then 4-10 digits. "010-12345678" passes;
        // "01012345678" fails.
        if (!string.IsNullOrEmpty(txOffice.Text.Trim()) && !IsOffice(txOffice.Text.Trim()))
        {
            flag = false;
            dxErrorProvider2.SetError(txOffice, "区号（2位到5位）- 电话号码（4位到10位)");
        }
        if (!string.IsNullOrEmpty(txEmail.Text.Trim()) && !IsEmail(txEmail.Text.Trim()))
        {
            flag = false;
            dxErrorProvider2.SetError(txEmail, "邮箱格式错误");
        }
        return flag;
    }

    private bool IsOffice(string s)
    {
        string pattern = "^\\d{2,5}\\-\\d{4,10}$";
        return Regex.IsMatch(s, pattern);
    }

    private bool IsEmail(string s)
    {
        string pattern = "^\\s*([A-Za-z0-9_-]+(\\.\\w+)*@(\\w+\\.)+\\w{2,5})\\s*$";
        return Regex.IsMatch(s, pattern);
    }

    /// <summary>
    /// Returns true when at least one required field is empty, so callers go on only when it
    /// returns false. Every empty control is marked, rather than stopping at the first. Each
    /// control is tried as TextEdit, then ButtonEdit, then ComboBoxEdit, and the first cast that
    /// succeeds decides how it is checked.
    /// </summary>
    private bool checkEmpty()
    {
        dxErrorProvider1.ClearErrors();
        bool flag = false;
        List<Control> list = new List<Control>();
        list.Add(btSuper);
        list.Add(txAccount);
        list.Add(txAccount2);
        list.Add(txClient);
        list.Add(cdnationality);
        list.Add(cbIDtype);
        list.Add(txIdNm);
        list.Add(txShortname);
        // Email counts as required here, even though the format and duplicate checks let an empty
        // address through.
        list.Add(txEmail);
        list.Add(cbSymbolGroup);
        foreach (Control control in list)
        {
            TextEdit txt = control as TextEdit;
            ButtonEdit btn = control as ButtonEdit;
            ComboBoxEdit cbx = control as ComboBoxEdit;
            if (txt != null)
            {
                if (string.IsNullOrEmpty(txt.Text.Trim()))
                {
                    dxErrorProvider1.SetError(control, LOErrorNotEmpty.DisplayCaption);
                    flag = true;
                }
                continue;
            }
            if (btn != null)
            {
                if (string.IsNullOrEmpty(btn.Text.Trim()))
                {
                    dxErrorProvider1.SetError(control, LOErrorNotEmpty.DisplayCaption);
                    flag = true;
                }
                continue;
            }
            if (cbx != null && string.IsNullOrEmpty(cbx.Text.Trim()))
            {
                dxErrorProvider1.SetError(control, LOErrorNotEmpty.DisplayCaption);
                flag = true;
            }
        }
        return flag;
    }

    private void AddClient_Load(object sender, EventArgs e)
    {
        // A loaded status of N or F disables the W radio; this applies if setTypePo ran before the
        // form was shown.
        if (ckClientN.Checked || ckClientF.Checked)
        {
            ckClientW.Enabled = false;
        }
    }

    /// <summary>
    /// 绑定分支结构名称
    /// </summary>
    /// <param name="ygSymbolGroupList"></param>
    /// <param name="atsgroupsymbol"></param>
    private void BindcbSymbolGroup(List<YgSymbolGroup> ygSymbolGroupList, List<YgAtsgroupSymbolgroup> atsgroupsymbol)
    {
        // Rebuilds SymbolGroupMap from all groups and lists in the combo only the names whose id
        // appears in atsgroupsymbol, with ids compared as strings. The inner loop adds every group
        // to the map on each pass of the outer loop. The first matching name is preselected.
        if (ygSymbolGroupList != null && atsgroupsymbol != null)
        {
            cbSymbolGroup.Properties.Items.Clear();
            SymbolGroupMap.Clear();
            foreach (YgAtsgroupSymbolgroup yasg in atsgroupsymbol)
            {
                foreach (YgSymbolGroup item in ygSymbolGroupList)
                {
                    SymbolGroupMap.Add(item.SymbolGroupId.ToString(), item.SymbolGroupCn);
                    if (yasg.SymbolGroupId.Equals(item.SymbolGroupId.ToString() ?? ""))
                    {
                        cbSymbolGroup.Properties.Items.Add(item.SymbolGroupCn);
                    }
                }
            }
            if (cbSymbolGroup.Properties.Items.Count > 0)
            {
                cbSymbolGroup.SelectedIndex = 0;
            }
        }
    }

    /// <summary>
    /// 绑定国籍名称
    /// </summary>
    /// <param name="ygCountryCodeList"></param>
    private void BindcdNationality(List<YgCountryCode> ygCountryCodeList)
    {
        // Short names are appended without clearing the combo first.
        if (ygCountryCodeList != null)
        {
            foreach (YgCountryCode item in ygCountryCodeList)
            {
                cdnationality.Properties.Items.Add(item.ShortName);
            }
        }
    }

    /// <summary>
    /// btSuper 中 ButtonClick 事件方法
    /// 供选择 直接上级：分支结构 和 客户组账户类型的账户
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btSuper_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
        // Set before the dialog opens, so the EditValueChanged that assigning btSuper.Text raises
        // below is handled as a pick.
        clickSuper = true;
        AccountControlFrom accountControlFrom = SpringHelper.GetObject<AccountControlFrom>("AccountControlFrom");
        accountControlFrom.ShowDialog(this);
        DialogResult dialogResult = accountControlFrom.DialogResult;
        if (dialogResult == DialogResult.OK)
        {
            string accountType = accountControlFrom.AccountType;
            // Only a 客户组 account is accepted; any other choice leaves the parent unchanged and
            // shows the LO message.
            if (!string.IsNullOrEmpty(accountType) && accountType.Equals("客户组"))
            {
                // account, accountname and lbSuper2 are set before btSuper.Text, because assigning
                // the text raises btSuper_EditValueChanged, which reads them.
                account = accountControlFrom.ParentCode;
                accountname = accountControlFrom.ParentName;
                string accountName = accountControlFrom.AccountName;
                lbSuper2.Text = accountControlFrom.AccountType;
                btSuper.Text = accountControlFrom.Account;
            }
            else
            {
                MsgBox.InfoMsgBox(LO.DisplayCaption);
            }
        }
        accountControlFrom.Close();
        clickSuper = false;
    }

    private void btSuper_EditValueChanged(object sender, EventArgs e)
    {
        // This local shadows the account field; the field is read explicitly as this.account
        // below.
        string account;
        if (type == "Add")
        {
            // Looks up symbol groups for the parent code in the box; if it has none, the lookup is
            // repeated with accountname from the dialog.
            string s = btSuper.Text.Trim().ToString();
            List<YgSymbolGroup> ygSymbolGroupList = IYmClientBLLService.SelectYgSymbolGroup();
            List<YgAtsgroupSymbolgroup> atsgroupsymbol = IYmClientBLLService.SelectYgAtsGroupSymbolGroup(s);
            if (atsgroupsymbol.Count == 0)
            {
                atsgroupsymbol = IYmClientBLLService.SelectYgAtsGroupSymbolGroup(accountname);
            }
            //绑定分支机构名称
            if (atsgroupsymbol.Count > 0)
            {
                BindcbSymbolGroup(ygSymbolGroupList, atsgroupsymbol);
            }
        }

        // For a client-group pick, the prefix comes from the parent code saved by the dialog;
        // otherwise it comes from the box text.
        if (lbSuper2.Text.ToString().Equals("客户组"))
        {
            account = this.account;
        }
        else
        {
            account = btSuper.Text.ToString().Trim();
        }
        if (clickSuper)
        {
            if (type == "Add")
            {
                if (!string.IsNullOrEmpty(account))
                {
                    // Underscores are stripped and a 4-character code is padded to 8, for example
                    // "1234" becomes "12340000"; other lengths are used as they are.
                    account = account.Replace("_", "");
                    if (account.Length == 4)
                    {
                        account += "0000";
                    }
                    txAccount.Text = account;
                }
                else
                {
                    txAccount.Text = "";
                }
            }
        }
        else
        {
            // A change that did not come from the picker, and is not part of setControl, clears
            // lbSuper2 and, on Add, the prefix.
            if (!isInit)
            {
                clearlbSuper2();
            }
        }
        if (okClick)
        {
            checkEmpty();
        }
    }

    private void clearlbSuper2()
    {
        // Re-runs itself on the UI thread when called from another thread.
        if (base.InvokeRequired)
        {
            Simple d = clearlbSuper2;
            Invoke(d);
            return;
        }
        lbSuper2.Text = "";
        if ("Add".Equals(type))
        {
            txAccount.Text = "";
        }
    }

    private void btOK_Click(object sender, EventArgs e)
    {
        // Disabled at once so a second click cannot start another save; each return path below
        // re-enables it.
        btOK.Enabled = false;
        if (type == "Add")
        {
            // On Add the account checks (length, all-zero suffix, duplicate) run again first on the
            // current prefix and suffix, so their error is already set when the error providers are
            // checked below.
            checkAccount();
        }
        if (dxErrorProvider3.HasErrors || dxErrorProvider1.HasErrors || dxErrorProvider2.HasErrors)
        {
            btOK.Enabled = true;
            return;
        }
        okClick = true;
        if (!checkEmpty())
        {
            // GetPo runs here on the UI thread because it reads the controls; the worker only uses
            // the filled ymClient.
            GetPo();
            // The insert or update runs on a pool thread. UI changes from there go through
            // BtnEnable or BeginInvoke, which marshal back to the UI thread.
            ThreadPoolHelper.QueueUserWorkItem(delegate
                {
                    if (type == "Add")
                    {
                        bool flag = IYmClientBLLService.Insert_YmClient(ymClient);
                        if (flag)
                        {
                            MsgBox.InfoMsgBox("Info", "Insert Client Successful!", "新建客户成功！");
                            // After a successful insert, the trade-parameter tab is unlocked and
                            // pointed at the new account, as Init does for Update.
                            string account = ymClient.Account;
                            string symbolGroup = "IXRIDEX";
                            string version = ""; //采用默认版本
                            OrganizationEnum organLayer = OrganizationEnum.客户;
                            // Enabling the tab is posted to the UI thread, while invokeSetMethod
                            // is called straight from the worker.
                            BeginInvoke((MethodInvoker)delegate { Transaction.PageEnabled = true; });
                            TradesetUI.invokeSetMethod(account, symbolGroup, organLayer, version);
                        }
                    }
                    else if (type == "Update")
                    {
                        bool flag2 = IYmClientBLLService.Update_YmClient(ymClient);
                        if (flag2)
                        {
                            MsgBox.InfoMsgBox("Info", "Update Client Successful!", "修改客户成功！");
                        }
                    }
                    // Re-enabled whether or not the save succeeded; a false result shows no
                    // message here.
                    BtnEnable(btOK, status: true);
                }
            );
        }
        else
        {
            BtnEnable(btOK, status: true);
            MsgBox.InfoMsgBox(LOEmptyComfirm.DisplayCaption);
        }
    }

    private void BtnEnable(SimpleButton btn, bool status)
    {
        // BeginInvoke posts without waiting, so the worker thread is not held up by the UI.
        if (btn.InvokeRequired)
        {
            BtnEnableDel d = BtnEnable;
            BeginInvoke(d, btn, status);
        }
        else
        {
            btn.Enabled = status;
        }
    }

    private void btCancel_Click(object sender, EventArgs e)
    {
        // Setting DialogResult closes a form that was shown modally.
        base.DialogResult = DialogResult.Cancel;
    }

    private void Value_EditValueChanged(object sender, EventArgs e)
    {
        // Shared by several editors through the designer; before the first OK press it does
        // nothing.
        if (okClick)
        {
            checkEmpty();
        }
    }

    private void txIdNm_MouseEnter(object sender, EventArgs e)
    {
        // The hint describes the ID-number rules. The 5-character minimum for other types is
        // enforced in checkIdNm, and the 20-character maximum by MaxLength.
        toolTipController1.ShowHint("证件编号规则:\r\n1.证件编号的长度必须是5到20位.\r\n2.其中身份证的长度为15位或者18位.\r\n3.并且身份证中的年龄为18岁到65岁.", txIdNm,
            toolTipController1.ToolTipLocation);
    }

    private void txIdNm_MouseLeave(object sender, EventArgs e)
    {
        toolTipController1.HideHint();
    }

    private void txIdNm_Leave(object sender, EventArgs e)
    {
        // An empty ID number skips validation, so any earlier dxErrorProvider3 mark stays until
        // the next check on a non-empty value.
        if (!string.IsNullOrEmpty(txIdNm.Text) && txIdNm.Text != "")
        {
            checkIdNm();
        }
    }

    /// <summary>
    /// 身份证唯一性验证
    /// </summary>
    /// <returns>在该机构没有开户</returns>
    private bool checkIdNm()
    {
        bool flag = true;
        dxErrorProvider3.ClearErrors();
        // The ID-card branch is chosen by the combo's display text 身份证.
        if (cbIDtype.Text == "身份证")
        {
            string id = txIdNm.Text.Trim();
            if (!string.IsNullOrEmpty(id))
            {
                // The format is 15 digits, or 17 digits followed by a digit or X/x.
                // CheckId.CheckCard then supplies its own message when it rejects the number.
                if (IsId(id))
                {
                    string strMsg = "";
                    flag = CheckId.CheckCard(id, out strMsg);
                    if (!flag)
                    {
                        dxErrorProvider3.SetError(txIdNm, strMsg);
                    }
                }
                else
                {
                    flag = false;
                    dxErrorProvider3.SetError(txIdNm, "身份证验证错误");
                }
            }
            if (flag)
            {
                // flag3 (the global duplicate check) runs for a new client, or for an existing
                // client not in status C whose ID number changed. flag2 adds a check within the
                // same LOGIN_NAME when that client's OpenAccountType is O. A C client, or one
                // keeping its ID number, is not looked up.
                bool flag2 = false;
                bool flag3 = false;
                if (ymClient != null)
                {
                    if (!ymClient.ClientStatus.Equals("C"))
                    {
                        if (!ymClient.IdNumber.Equals(id))
                        {
                            if (ymClient.OpenAccountType.Equals("O"))
                            {
                                flag2 = true;
                            }
                            flag3 = true;
                        }
                    }
                }
                else
                {
                    flag3 = true;
                }
                if (flag2)
                {
                    Condition cvo = new Condition();
                    cvo.TableName = "YM_CLIENT";
                    cvo.AndCondition("ID_NUMBER", id);
                    cvo.AndCondition("LOGIN_NAME", ymClient.LoginName);
                    int count = IYmClientBLLService.SelectYmClientCount(cvo);
                    if (count > 0)
                    {
                        flag = false;
                        dxErrorProvider3.SetError(txIdNm, "该身份证已经在所属机构注册，不能重复");
                    }
                }
                // The global check is skipped once the check within the login name has failed.
                if (flag3 && flag)
                {
                    Condition cvo2 = new Condition();
                    cvo2.TableName = "YM_CLIENT";
                    cvo2.AndCondition("ID_NUMBER", id);
                    int count2 = IYmClientBLLService.SelectYmClientCount(cvo2);
                    if (count2 > 0)
                    {
                        flag = false;
                        dxErrorProvider3.SetError(txIdNm, "该身份证已经开通账户，不能重复");
                    }
                }
            }
        }
        else
        {
            // Other ID types: 1-4 characters fail, for example "1234"; the upper bound of 20 comes
            // from MaxLength.
            string zjbm = txIdNm.Text.Trim();
            if (!string.IsNullOrEmpty(zjbm) && zjbm.Length < 5)
            {
                flag = false;
                dxErrorProvider3.SetError(txIdNm, "证件编号的长度必须是5到20位");
            }
        }
        return flag;
    }

    private bool IsId(string s)
    {
        string pattern = "^(\\d{15}|(\\d{17}([0-9]|X|x)))$";
        return Regex.IsMatch(s, pattern);
    }
    /// <summary>
    /// 交易账号后7位验证方法（验证后7位是否为0，是否重复）
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>

    private void txAccount2_Leave(object sender, EventArgs e)
    {
        checkAccount();
    }

    /// <summary>
    /// Example: prefix "12345678" plus suffix "0000001" makes 15 characters and goes on to the
    /// duplicate lookup; a suffix of "0000000" is refused, and any total other than 15 gets the
    /// length message.
    /// </summary>
    private void checkAccount()
    {
        string account = txAccount.Text.Trim() + txAccount2.Text.Trim();
        // An empty suffix clears its own error here and is left to checkEmpty to report.
        if (string.IsNullOrEmpty(txAccount2.Text.Trim()))
        {
            dxErrorProvider2.SetError(txAccount2, "");
            return;
        }
        if (account.Length == 15)
        {
            if ("0000000".Equals(txAccount2.Text.Trim()))
            {
                dxErrorProvider2.SetError(txAccount2, "后7位不能全是0");
                return;
            }
            dxErrorProvider2.SetError(txAccount2, "");
            checkExist(account);
        }
        else
        {
            dxErrorProvider2.SetError(txAccount2, clientLength.DisplayCaption);
        }
    }

    private void checkExist(string temp)
    {
        // Skipped during setControl or without a service. The count goes to setExist
        // synchronously, so on the UI thread its mark is in place before checkAccount returns.
        if (!isInit && IYmClientBLLService != null)
        {
            Condition cvo = new Condition();
            cvo.TableName = "Ym_Client";
            cvo.AndCondition("Account", temp);
            int count = IYmClientBLLService.SelectYmClientCount(cvo);
            setExist(count);
        }
    }

    private void setExist(int count)
    {
        // Once the form is disposed or has no handle there is nothing to mark, and Invoke would
        // need a live handle.
        if (IsDisposed || !IsHandleCreated)
        {
            return;
        }
        if (base.InvokeRequired)
        {
            SimpleInt d = setExist;
            Invoke(d, count);
            return;
        }
        // A positive count shows a message and marks the suffix field; zero clears only the
        // account-exists mark on the suffix field.
        if (count > 0)
        {
            MsgBox.InfoMsgBox(LOCodeExist.DisplayCaption, MessageBoxButtons.OK);
            dxErrorProvider2.SetError(txAccount2, LOCodeExist.DisplayCaption);
        }
        else
        {
            if (LOCodeExist.DisplayCaption.Equals(dxErrorProvider2.GetError(txAccount2)))
                dxErrorProvider2.SetError(txAccount2, "");
        }
    }
}
