/*
 * Collects a remittance request (source bank account, currency, platform bank, amount and voucher
 * number) and submits it through IAccountExtCashLogBLLService as a request of type "35007". On
 * load the form resolves the customer number, then Refresh loads currency accounts and source bank
 * accounts on a pool thread into the bidirectional caches, and the Init methods marshal the combo
 * updates back to the UI thread. Picking a currency queries platform bank names, picking a source
 * account fills the read-only bank fields into `bank`, and picking a platform bank queries its
 * account and swift code into `YSMoneyInout`. Submit validates every field with checkEmpty and
 * then builds the request from those caches and shared fields.
 */
using Brivalin.Common;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.Quariro.Utils.UI.Dialog;
using Ats.Foundation.Utils;
using Ats.Model.ExternalInterface;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Brivalin.YG.Plugin.Trading.AccountSystem.AccountSystemInOutMoney
{
    /// <summary>
    /// 充值申请
    /// </summary>
    public class IntoGoldfrom : XtraForm
    {

        /// <summary>
        /// Null until the first successful platform-bank reply in comPTYH_SelectedIndexChanged;
        /// each later success replaces it, and reset does not clear it. btok_Click reads its
        /// bnkSwiftcode.
        /// </summary>
        private YSMoneyInout YSMoneyInout;

        #region 初始化对象

        /// <summary>
        /// Must be assigned before the form is shown, because Load and every query below call it
        /// without a null check.
        /// </summary>
        public IAccountExtCashLogBLLService IAccountExtCashLogBLLService { set; get; }

        #endregion

        #region 私有成员

        //汇款银行 银行户名和账户缓存
        public BidirectionalMapping<string, f211041> hkyhMap = new BidirectionalMapping<string, f211041>();

        //平台银行 银行名称和账户缓存
        public BidirectionalMapping<string, f211041> ptyhMap = new BidirectionalMapping<string, f211041>();

        //币种和账户缓存
        public BidirectionalMapping<string, Acct> ccyMap = new BidirectionalMapping<string, Acct>();

        //可用的账户类型
        private List<string> dpkdlist = new List<string> { "00", "18", "11" };

        //股民号
        private string custNo = "";

        #endregion

        /// <summary>
        /// 汇款银行
        /// </summary>
        private f211041 bank = new f211041();

        private LanguageObject LOEmptyComfirm = new LanguageObject("Please Confirm The Information Is Completed", "请再确认信息填写完整！");
        /// <summary>
        /// DisplayCaption of this object is the error text checkEmpty puts on any blank field.
        /// </summary>
        private LanguageObject LOErrorNotEmpty = new LanguageObject("Can't Be Empty", "不能为空");
        /// <summary>
        /// Set by checkEmpty only when a field's trimmed text is exactly "0.00".
        /// </summary>
        private LanguageObject LOErrorNotZero = new LanguageObject("Can't Be Zero", "汇款金额不能为0！");

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public IntoGoldfrom()
        {
            // Controls are created here, so the handler subscriptions below must follow it; the
            // two button clicks are wired inside InitializeComponent instead.
            this.InitializeComponent();
            Load += IntoGoldfrom_Load;
            comccy.SelectedIndexChanged += comccy_SelectedIndexChanged;
            comPTYH.SelectedIndexChanged += comPTYH_SelectedIndexChanged;
            spAmount.KeyPress += spAmount_KeyPress;
            spAmount.CustomDisplayText += spAmount_CustomDisplayText;
            comHKYHZH.SelectedIndexChanged += comHKYHZH_SelectedIndexChanged;
        }
        #endregion
        private void IntoGoldfrom_Load(object sender, EventArgs e)
        {
            // For group type "C" the customer number is looked up by user name, otherwise by group
            // name; the result is cached in custNo and sent with every later request.
            if ("C" == LocalEnv.UserInfo.ATSGroupType)
                custNo = IAccountExtCashLogBLLService.getCustNoByClinet(LocalEnv.UserInfo.UserName);
            else
                custNo = IAccountExtCashLogBLLService.getCustNo(LocalEnv.UserInfo.GroupName);
            // This private Refresh hides the inherited Control.Refresh inside this class, so the
            // call runs the data load below rather than a repaint.
            Refresh();
        }
        private void Refresh()
        {
            // Both caches are emptied first, because the loops below add only keys that are not
            // yet present and would otherwise keep stale entries from a previous load.
            ccyMap.Clear();
            hkyhMap.Clear();
            // A null list clears the platform bank items and text, so a platform bank can only be
            // chosen again after a currency is picked.
            InitPTYH(null);
            // Both service calls run one after the other on a pool thread. Results reach the
            // combos only through the Init methods, which marshal to the UI thread.
            ThreadPoolHelper.QueueUserWorkItem(o =>
            {
                //查汇款账户
                CustInfoRequest req = new CustInfoRequest();
                req.Branch = LocalEnv.UserInfo.BranchName;
                req.CustNo = custNo;
                req.ReqType = "Acct";

                CustInfoReply re = IAccountExtCashLogBLLService.ReqCustInfo(req);
                // Only code "0000" with data counts as success; any other reply shows its Msg and
                // leaves the currency list as it was.
                if (re.Code == "0000" && re.Data != null)
                {
                    foreach (Acct acct in re.Data.acctList)
                    {
                        // Keeps the first account per currency, and only accounts whose dpKd is in
                        // dpkdlist. For example, USD/"00", USD/"18" and HKD/"05" leave a single
                        // USD entry holding the first account, and HKD is dropped.
                        if (!ccyMap.ContainsT1(acct.currCd1) && dpkdlist.Contains(acct.dpKd))
                            ccyMap.Add(acct.currCd1, acct);
                    }
                    // The currency codes become the combo items; the matching Acct is fetched
                    // again by code at submit time.
                    InitCcy(ccyMap.GetAllT1());
                }
                else
                {
                    MsgBox.InfoMsgBox("请求失败！" + re.Msg);
                }

                //查汇款银行账户
                CustInfoRequest reqBank = new CustInfoRequest();
                reqBank.Branch = LocalEnv.UserInfo.BranchName;
                reqBank.CustNo = custNo;
                reqBank.ReqType = "21104";

                CustInfoBankReply reBank = IAccountExtCashLogBLLService.ReqCustInfoBank(reqBank);
                if (reBank.Code == "0000" && reBank.Data != null && reBank.Data.f211041 != null)
                {
                    foreach (f211041 acct in reBank.Data.f211041)
                    {
                        // Keyed by card number; a duplicate card number keeps its first record.
                        if (!hkyhMap.ContainsT1(acct.crdno))
                            hkyhMap.Add(acct.crdno, acct);
                    }
                    InitHKYH(hkyhMap.GetAllT1());
                }
                else
                {
                    MsgBox.InfoMsgBox("请求失败！" + reBank.Msg);
                }
            });
        }
        /// <summary>
        /// 币种下拉框切换，查询对应银行账户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comccy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The empty-text guard skips the query whenever the combo has been cleared, as InitCcy
            // and reset do.
            if (!"".Equals(comccy.Text))
            {
                MoneyInoutRequest req = new MoneyInoutRequest();
                req.Branch = LocalEnv.UserInfo.BranchName;
                req.currCd = comccy.Text;
                req.ReqType = "35027";
                // Unlike Refresh, this call is synchronous on the UI thread, so the form waits for
                // the reply.
                MoneyInoutReply re = IAccountExtCashLogBLLService.ReqMoneyInout(req);
                if (re.Code == "0000" && re.Data != null && re.Data.f350271 != null)
                {
                    List<string> list = re.Data.f350271.Select(o => o.bnkNm).ToList();
                    // Replaces the platform bank list and clears its text, so a platform bank
                    // chosen under the previous currency has to be picked again.
                    InitPTYH(list);
                }
                else
                {
                    MsgBox.InfoMsgBox("请求失败！" + re.Msg);
                }
            }
        }
        /// <summary>
        /// 汇款银行账号 下拉框切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comHKYHZH_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!"".Equals(comHKYHZH.Text))
            {
                bank = new f211041();
                // Looks up the full record by the selected card number. `bank` is reused for the
                // platform-bank query's Swfcd and for the submitted source-account fields.
                bank = hkyhMap.GetT2(comHKYHZH.Text);
                comHKYH.Text = bank.bnkNm1;
                comHKYHHM.Text = bank.acctNm;
                comHKYHBS.Text = bank.swfcd;
            }
        }
        /// <summary>
        /// 平台银行下拉框切换，查询对应银行账户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comPTYH_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!"".Equals(comPTYH.Text))
            {
                MoneyInoutRequest req = new MoneyInoutRequest();
                req.Branch = LocalEnv.UserInfo.BranchName;
                // The query combines the current currency, the chosen platform bank and the source
                // bank's swift code. If no source account has been picked yet, `bank` is still the
                // field-initialised record.
                req.currCd = comccy.Text;
                req.ReqType = "35109";
                req.bnkNm = comPTYH.Text;
                req.Swfcd = bank.swfcd;
                YSMoneyInoutReply re = IAccountExtCashLogBLLService.ReqYSMoneyInout(req);
                if (re.Code == "0000" && re.Data != null)
                {
                    // Kept for submit, which sends this reply's bnkSwiftcode; the account number
                    // and swift code shown below are display only, since both fields are disabled.
                    YSMoneyInout = re.Data;
                    comPTYHZH.Text = YSMoneyInout.custAcctno;
                    txPTBS.Text = YSMoneyInout.bnkSwiftcode;
                }
                else
                {
                    MsgBox.InfoMsgBox("请求失败！" + re.Msg);
                }
            }
        }

        /// <summary>
        /// 初始化币种下拉框
        /// </summary>
        private void InitCcy(List<string> list)
        {
            // When called from the worker thread, the method re-invokes itself on the UI thread
            // through ListDel. If the form is disposed or has no handle, the result is dropped.
            // Invoke blocks the worker until the update finishes.
            if (InvokeRequired)
            {
                ListDel listDel = InitCcy;
                if (!(IsDisposed || !IsHandleCreated))
                {
                    Invoke(listDel, list);
                }
                return;
            }
            // The text is cleared even for a null list, but the existing items stay; InitPTYH
            // clears its items in both cases.
            comccy.Text = "";
            if (list != null)
            {
                comccy.Properties.Items.Clear();
                foreach (string item in list)
                {
                    comccy.Properties.Items.Add(item);
                }
            }

        }
        /// <summary>
        /// 初始化汇款银行下拉框
        /// </summary>
        private void InitHKYH(List<string> list)
        {
            if (InvokeRequired)
            {
                ListDel listDel = InitHKYH;
                if (!(IsDisposed || !IsHandleCreated))
                {
                    Invoke(listDel, list);
                }
                return;
            }
            comHKYHZH.Text = "";
            if (list != null)
            {
                comHKYHZH.Properties.Items.Clear();
                foreach (string item in list)
                {
                    comHKYHZH.Properties.Items.Add(item);
                }
            }
        }
        /// <summary>
        /// 初始化平台银行下拉框
        /// </summary>
        private void InitPTYH(List<string> list)
        {
            if (InvokeRequired)
            {
                ListDel listDel = InitPTYH;
                if (!(IsDisposed || !IsHandleCreated))
                {
                    Invoke(listDel, list);
                }
                return;
            }
            comPTYH.Text = "";
            comPTYH.Properties.Items.Clear();
            if (list != null)
            {
                foreach (string item in list)
                {
                    comPTYH.Properties.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// 提交申请
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btok_Click(object sender, EventArgs e)
        {
            // A true result means at least one field was flagged in the error provider, and
            // nothing is sent.
            if (checkEmpty()) return;
            MoneyInRequest re = new MoneyInRequest();
            re.ReqType = "35007";
            re.Branch = LocalEnv.UserInfo.BranchName;
            // Finds the cached account for the selected currency code, i.e. the first account of
            // an allowed type for that currency.
            re.custAcctno = ccyMap.GetT2(comccy.Text).custAcctno1;
            re.bnkSwiftcode = YSMoneyInout.bnkSwiftcode;
            re.othrAcctno = bank.crdno;
            re.swfcd = bank.swfcd;
            re.acctNm = bank.acctNm;
            re.bnkNm1 = bank.bnkNm1;
            re.bnkNm2 = bank.bnkNm2;
            re.bnkAddr = bank.bnkAddr;
            re.trdCurr = comccy.Text;
            // Text allowed by the edit mask: up to 20 integer digits and at most two decimals,
            // e.g. "1500.5".
            re.trdAmt = spAmount.EditValue.ToString(); //数量
            re.chargeFlg = "0";
            re.valuedtRule = "0";
            // In a custom format "/" is replaced by the culture's date separator, so a culture
            // using "-" yields dashes here.
            re.valuedt = DateTime.Now.ToString("yyyy/MM/dd");
            re.account = LocalEnv.UserInfo.GroupName;
            re.operateby = LocalEnv.UserInfo.UserName;
            re.voucherNo = txPZ.Text;
            re.custno = custNo;
            // Sent on a pool thread. A null reply or an empty code shows nothing, and on success
            // the fields are left filled.
            ThreadPoolHelper.QueueUserWorkItem(o =>
            {
                MoneyInReply ree = IAccountExtCashLogBLLService.ReqInResult(re);
                if (ree != null && !String.IsNullOrEmpty(ree.Code))
                {
                    if (ree.Code == "0000")
                    {
                        MsgBox.InfoMsgBox("Info", "Insert Successful!", "充值申请成功！");
                    }
                    else
                    {
                        MsgBox.InfoMsgBox("Info", "Insert fail!", "充值申请失败！" + ree.Msg);
                    }
                }

            });
        }
        /// <summary>
        /// 重置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btcancel_Click(object sender, EventArgs e)
        {
            // Reloads both caches and clears the platform bank list, then blanks every input. The
            // reloaded lists arrive later from the pool thread.
            Refresh();
            comccy.Text = "";

            spAmount.Text = "";
            comHKYH.Text = "";
            comHKYHZH.Text = "";
            comHKYHHM.Text = "";
            comHKYHBS.Text = "";
            comPTYH.Text = "";
            comPTYHZH.Text = "";
            txPTBS.Text = "";
            txPZ.Text = "";
        }

        /// <summary>
        /// 验证空和0.00
        /// </summary>
        /// <returns></returns>
        private bool checkEmpty()
        {
            // The flag only accumulates, so every failing field gets its own marker instead of
            // stopping at the first one.
            bool flag = false;
            dxErrorProvider1.ClearErrors();

            List<Control> list = new List<Control>();
            list.Add(spAmount);
            list.Add(comccy);
            list.Add(comHKYH);
            list.Add(comHKYHHM);
            list.Add(comHKYHBS);
            list.Add(comPTYH);
            list.Add(comPTYHZH);
            list.Add(txPTBS);
            list.Add(txPZ);
            list.Add(comHKYHZH);
            foreach (Control cl in list)
            {
                SpinEdit spinEdit = cl as SpinEdit;
                // In DevExpress ComboBoxEdit derives from TextEdit, so combos also pass through
                // this branch and the combo branch below; a blank combo gets the same message set
                // twice.
                TextEdit textEdit = cl as TextEdit;
                ComboBoxEdit combo = cl as ComboBoxEdit;
                if (textEdit != null)
                {
                    if (String.IsNullOrEmpty(textEdit.Text.Trim()))
                    {
                        dxErrorProvider1.SetError(cl, LOErrorNotEmpty.DisplayCaption);
                        flag = true;
                    }
                    else if ("0.00".Equals(textEdit.Text.Trim()))
                    {
                        // Only the exact trimmed text "0.00" is rejected here; for example "0" or
                        // "0.0" pass this check.
                        dxErrorProvider1.SetError(cl, LOErrorNotZero.DisplayCaption);
                        flag = true;
                    }
                }

                if (combo != null)
                {
                    if (String.IsNullOrEmpty(combo.Text.Trim()))
                    {
                        dxErrorProvider1.SetError(cl, LOErrorNotEmpty.DisplayCaption);
                        flag = true;
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Signature shared by the three Init methods so they can re-invoke themselves on the UI
        /// thread.
        /// </summary>
        private delegate void ListDel(List<string> list);


        /// <summary>
        /// Letter shortcuts for amounts: M types six zeros, K three and B nine at the caret, e.g.
        /// "5" then k gives "5000". Handled suppresses the letter itself. Nothing is typed when the
        /// caret is at position 0, so a shortcut cannot start the number.
        /// </summary>
        private void spAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case 'M':
                case 'm':
                    e.Handled = true;//抱着屏蔽原快捷的目的           
                    if (spAmount.SelectionStart != 0)
                    {
                        // SendWait types "0" six times into the focused control, and the RegEx
                        // mask can still refuse zeros that would break its pattern.
                        SendKeys.SendWait("{0 6}");
                    }
                    break;

                case 'K':
                case 'k':
                    e.Handled = true;//抱着屏蔽原快捷的目的           
                    if (spAmount.SelectionStart != 0)
                    {
                        SendKeys.SendWait("{0 3}");
                    }
                    break;

                case 'b':
                case 'B':
                    e.Handled = true;//抱着屏蔽原快捷的目的           
                    if (spAmount.SelectionStart != 0)
                    {
                        SendKeys.SendWait("{0 9}");
                    }
                    break;
            }
        }

        private void spAmount_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            // Only string values are reformatted; null, empty or non-string values keep the
            // default display.
            if (string.IsNullOrEmpty(e.Value as string)) return;

            try
            {
                // N2 adds group separators and two decimals under the current culture, e.g.
                // "1234567.5" becomes "1,234,567.50" where the group separator is a comma. Parse
                // failures are logged and the default text stays.
                e.DisplayText = string.Format("{0:N2}", decimal.Parse(e.Value as string));
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// Owns dxErrorProvider1, so Dispose releases it with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private SimpleButton btok;
        private SimpleButton btcancel;
        private LabelControl labelControl1;
        private ComboBoxEdit comccy;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private LabelControl labelControl5;
        private ComboBoxEdit comPTYH;
        private ComboBoxEdit comHKYHZH;
        private ComboBoxEdit comPTYHZH;
        private ComboBoxEdit comHKYH;
        private OpenFileDialog dialog;
        private DXErrorProvider dxErrorProvider1;
        private GroupControl groupControl1;
        private LabelControl labelControl8;
        private ComboBoxEdit comHKYHHM;
        private LabelControl labelControl9;
        private ComboBoxEdit comHKYHBS;
        private LabelControl labelControl10;
        private TextEdit txPTBS;
        private LabelControl labelControl11;
        private TextEdit txPZ;
        private LabelControl txbalance;
        /// <summary>
        /// Despite its prefix this is a plain TextEdit with a RegEx mask, so checkEmpty handles it
        /// in the TextEdit branch.
        /// </summary>
        private TextEdit spAmount;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds an eleven-row layout with the buttons in the last row. The source bank name,
        /// holder, bank code, platform account and platform swift code fields are disabled because
        /// code fills them. Combos disable text entry, so values can only come from their item
        /// lists. The amount mask restricts input to digits with an optional point and at most two
        /// decimals.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.btcancel = new SimpleButton();
            this.btok = new SimpleButton();
            this.labelControl1 = new LabelControl();
            this.comccy = new ComboBoxEdit();
            this.labelControl2 = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.comPTYHZH = new ComboBoxEdit();
            this.labelControl8 = new LabelControl();
            this.comHKYHHM = new ComboBoxEdit();
            this.labelControl9 = new LabelControl();
            this.comHKYHBS = new ComboBoxEdit();
            this.labelControl10 = new LabelControl();
            this.comPTYH = new ComboBoxEdit();
            this.txPTBS = new TextEdit();
            this.labelControl11 = new LabelControl();
            this.txPZ = new TextEdit();
            this.txbalance = new LabelControl();
            this.comHKYH = new ComboBoxEdit();
            this.comHKYHZH = new ComboBoxEdit();
            this.labelControl4 = new LabelControl();
            this.labelControl5 = new LabelControl();
            this.spAmount = new TextEdit();
            this.dialog = new OpenFileDialog();
            this.dxErrorProvider1 = new DXErrorProvider(this.components);
            this.groupControl1 = new GroupControl();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comccy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comPTYHZH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comHKYHHM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comHKYHBS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comPTYH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txPTBS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txPZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comHKYH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comHKYHZH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 95F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.comccy, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.labelControl3, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.comPTYHZH, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.labelControl8, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.comHKYHHM, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelControl9, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.comHKYHBS, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelControl10, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.comPTYH, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.txPTBS, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.labelControl11, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.txPZ, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.txbalance, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.comHKYH, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.comHKYHZH, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelControl5, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.spAmount, 1, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 11;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 37F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(521, 426);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 4);
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 48F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.82046F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 18.37161F));
            this.tableLayoutPanel2.Controls.Add(this.btcancel, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.btok, 0, 1);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 332);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 15F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(479, 91);
            this.tableLayoutPanel2.TabIndex = 11;
            // 
            // btcancel
            // 
            this.btcancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btcancel.Location = new System.Drawing.Point(307, 18);
            this.btcancel.Name = "btcancel";
            this.btcancel.Size = new System.Drawing.Size(80, 30);
            this.btcancel.TabIndex = 0;
            this.btcancel.Text = "重置";
            this.btcancel.Click += new EventHandler(this.btcancel_Click);
            // 
            // btok
            // 
            this.btok.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btok.Location = new System.Drawing.Point(146, 18);
            this.btok.Name = "btok";
            this.btok.Size = new System.Drawing.Size(80, 30);
            this.btok.TabIndex = 0;
            this.btok.Text = "提交申请";
            this.btok.Click += new EventHandler(this.btok_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelControl1.Location = new System.Drawing.Point(87, 23);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "汇款金额：";
            // 
            // comccy
            // 
            this.comccy.Dock = DockStyle.Fill;
            this.comccy.Location = new System.Drawing.Point(393, 23);
            this.comccy.Name = "comccy";
            this.comccy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comccy.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comccy.Size = new System.Drawing.Size(89, 20);
            this.comccy.TabIndex = 2;
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelControl2.Location = new System.Drawing.Point(63, 227);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(84, 14);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "平台银行账户：";
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelControl3.Location = new System.Drawing.Point(63, 261);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(84, 14);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "平台银行标识：";
            // 
            // comPTYHZH
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.comPTYHZH, 3);
            this.comPTYHZH.Dock = DockStyle.Fill;
            this.comPTYHZH.Enabled = false;
            this.comPTYHZH.Location = new System.Drawing.Point(153, 227);
            this.comPTYHZH.Name = "comPTYHZH";
            this.comPTYHZH.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comPTYHZH.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comPTYHZH.Size = new System.Drawing.Size(329, 20);
            this.comPTYHZH.TabIndex = 2;
            // 
            // labelControl8
            // 
            this.labelControl8.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelControl8.Location = new System.Drawing.Point(63, 125);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(84, 14);
            this.labelControl8.TabIndex = 0;
            this.labelControl8.Text = "汇款银行户名：";
            // 
            // comHKYHHM
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.comHKYHHM, 3);
            this.comHKYHHM.Dock = DockStyle.Fill;
            this.comHKYHHM.Enabled = false;
            this.comHKYHHM.Location = new System.Drawing.Point(153, 125);
            this.comHKYHHM.Name = "comHKYHHM";
            this.comHKYHHM.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comHKYHHM.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comHKYHHM.Size = new System.Drawing.Size(329, 20);
            this.comHKYHHM.TabIndex = 2;
            // 
            // labelControl9
            // 
            this.labelControl9.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelControl9.Location = new System.Drawing.Point(63, 159);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(84, 14);
            this.labelControl9.TabIndex = 0;
            this.labelControl9.Text = "汇款银行标识：";
            // 
            // comHKYHBS
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.comHKYHBS, 3);
            this.comHKYHBS.Dock = DockStyle.Fill;
            this.comHKYHBS.Enabled = false;
            this.comHKYHBS.Location = new System.Drawing.Point(153, 159);
            this.comHKYHBS.Name = "comHKYHBS";
            this.comHKYHBS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comHKYHBS.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comHKYHBS.Size = new System.Drawing.Size(329, 20);
            this.comHKYHBS.TabIndex = 2;
            // 
            // labelControl10
            // 
            this.labelControl10.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelControl10.Location = new System.Drawing.Point(87, 193);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(60, 14);
            this.labelControl10.TabIndex = 0;
            this.labelControl10.Text = "平台银行：";
            // 
            // comPTYH
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.comPTYH, 3);
            this.comPTYH.Dock = DockStyle.Fill;
            this.comPTYH.Location = new System.Drawing.Point(153, 193);
            this.comPTYH.Name = "comPTYH";
            this.comPTYH.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comPTYH.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comPTYH.Size = new System.Drawing.Size(329, 20);
            this.comPTYH.TabIndex = 2;
            // 
            // txPTBS
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.txPTBS, 3);
            this.txPTBS.Dock = DockStyle.Fill;
            this.txPTBS.Enabled = false;
            this.txPTBS.Location = new System.Drawing.Point(153, 261);
            this.txPTBS.Name = "txPTBS";
            this.txPTBS.Size = new System.Drawing.Size(329, 20);
            this.txPTBS.TabIndex = 13;
            // 
            // labelControl11
            // 
            this.labelControl11.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelControl11.Location = new System.Drawing.Point(99, 295);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(48, 14);
            this.labelControl11.TabIndex = 0;
            this.labelControl11.Text = "凭证号：";
            // 
            // txPZ
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.txPZ, 3);
            this.txPZ.Dock = DockStyle.Fill;
            this.txPZ.Location = new System.Drawing.Point(153, 295);
            this.txPZ.Name = "txPZ";
            this.txPZ.Size = new System.Drawing.Size(329, 20);
            this.txPZ.TabIndex = 13;
            // 
            // txbalance
            // 
            this.txbalance.Location = new System.Drawing.Point(488, 23);
            this.txbalance.Name = "txbalance";
            this.txbalance.Size = new System.Drawing.Size(0, 14);
            this.txbalance.TabIndex = 14;
            // 
            // comHKYH
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.comHKYH, 3);
            this.comHKYH.Dock = DockStyle.Fill;
            this.comHKYH.Enabled = false;
            this.comHKYH.Location = new System.Drawing.Point(153, 91);
            this.comHKYH.Name = "comHKYH";
            this.comHKYH.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comHKYH.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comHKYH.Size = new System.Drawing.Size(329, 20);
            this.comHKYH.TabIndex = 2;
            // 
            // comHKYHZH
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.comHKYHZH, 3);
            this.comHKYHZH.Dock = DockStyle.Fill;
            this.comHKYHZH.Location = new System.Drawing.Point(153, 57);
            this.comHKYHZH.Name = "comHKYHZH";
            this.comHKYHZH.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comHKYHZH.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comHKYHZH.Size = new System.Drawing.Size(329, 20);
            this.comHKYHZH.TabIndex = 2;
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelControl4.Location = new System.Drawing.Point(87, 91);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(60, 14);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = "汇款银行：";
            // 
            // labelControl5
            // 
            this.labelControl5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelControl5.Location = new System.Drawing.Point(63, 57);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(84, 14);
            this.labelControl5.TabIndex = 0;
            this.labelControl5.Text = "汇款银行账号：";
            // 
            // spAmount
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.spAmount, 2);
            this.spAmount.Dock = DockStyle.Fill;
            this.spAmount.Location = new System.Drawing.Point(153, 23);
            this.spAmount.Name = "spAmount";
            this.spAmount.Properties.Mask.EditMask = "(\\d){0,20}(\\.\\d{0,2}){0,1}";
            this.spAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.spAmount.Size = new System.Drawing.Size(234, 20);
            this.spAmount.TabIndex = 15;
            // 
            // dialog
            // 
            this.dialog.Title = "打开(Open)";
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.tableLayoutPanel1);
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(525, 430);
            this.groupControl1.TabIndex = 2;
            // 
            // IntoGoldfrom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(525, 430);
            this.Controls.Add(this.groupControl1);
            this.Name = "IntoGoldfrom";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "充值申请";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comccy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comPTYHZH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comHKYHHM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comHKYHBS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comPTYH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txPTBS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txPZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comHKYH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comHKYHZH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
