/*
 * Lets an operator build and submit a funds posting adjustment for one account. On Load it adds
 * the account picker, reads the trade date and choice lists through iYmStlPostingBLLService, and
 * fills the combo boxes and lookup maps. The fee-type list in cbfeeType is rebuilt from two
 * sources: picking an account type in comboBoxEdit2, or picking an account in accountUI, which
 * filters by the account's PrentCN code. Save opens an approval dialog. insert then reads the
 * fields into a posting, serializes it, passes it through EncryptHelper.getLoginInfo, and sends it
 * on a pool thread. The reply code is mapped to a message through dicCode.
 */
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.Common.Encrypt;
using Brivalin.Frame.Utils;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.YG.Common.ComControl.AccountSelect;
using Brivalin.YG.Plugin.Settlement.UI;
using Ats.Foundation.Message;
using Ats.Foundation.Utils;
using Ats.Model;
using Ats.Model.Common;
using Ats.Model.YG;
using Ats.Model.Order;
using Ats.Model.Settlement;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace Brivalin.YG.Plugin.Settlement.PostingAdj
{
    public partial class PostingAdjUI : UserControl
    {
        /// <summary>
        /// Created in PostingAdjUI_Load, not in the designer code, so it is null until Load runs;
        /// insert and ckEAccouont_CheckedChanged both read it.
        /// </summary>
        private Brivalin.YG.Common.ComControl.AccountSelect.AccountUI accountUI = null;

        /// <summary>
        /// Must be assigned before the control's Load event fires, because PostingAdjUI_Load calls
        /// Get, GetAdbchoicesvalues and SelectYgCurrencyName on it.
        /// </summary>
        public IYmStlPostingBLLService iYmStlPostingBLLService { get; set; }

        /// <summary>
        /// Maps fee display name to internal value, so insert can turn cbfeeType's text into
        /// data.FeeType. BindYgfee and setStrItems only add to it and skip names already present,
        /// so the first internal value stored for a name is kept.
        /// </summary>
        private Dictionary<string, string> dicFeeType = null;

        /// <summary>
        /// Maps a non-success reply code to a failure reason; filled by init during Load.
        /// </summary>
        private Dictionary<decimal, string> dicCode = null;

        /// <summary>
        /// The YM_FEE_TYPE choices loaded on Load; accountUI_valueChanged filters this list on each
        /// account change.
        /// </summary>
        private List<Adbchoicesvalues> ymFeeTye = new List<Adbchoicesvalues>();

        private BidirectionalMapping<string, string> bidBank = null;


        /// <summary>
        /// Internal value to display name; GetAllT2 supplies the display names shown in
        /// comboBoxEdit2.
        /// </summary>
        BidirectionalMapping<string, string> bidAccounType = new BidirectionalMapping<string, string>();
        BidirectionalMapping<string, string> bidygFee = new BidirectionalMapping<string, string>();
        BidirectionalMapping<string, string> bidygcurrency = new BidirectionalMapping<string, string>();

        public PostingAdjUI()
        {
            // Must run before the theme handler below, which sets a property on btnSave.
            InitializeComponent();

            ThemeAndMainColor.ThemeChanged += ThemeAndMainColor_ThemeChanged;
            // Applies the current theme once immediately, since the event only fires on later
            // changes.
            ThemeAndMainColor_ThemeChanged(null, null);

        }

        private void ThemeAndMainColor_ThemeChanged(object sender, StyleEventArgs e)
        {
            // Any theme other than these two leaves the button style as the designer set it.
            switch (ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    btnSave.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
                    break;
                case "white":
                    btnSave.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
                    break;
            }
        }
     
        /// <summary>
        /// 绑定账户类型
        /// </summary>
        /// <param name="alist"></param>
        private void BindAccounType(List<Adbchoicesvalues> alist)
        {
            if (alist != null)
            {
                // The leading empty item gives a blank choice; a null list leaves the combo with
                // no items at all.
                this.comboBoxEdit2.Properties.Items.Add("");
                foreach (Adbchoicesvalues o in alist)
                {
                    this.bidAccounType.Add(o.Internalvalue, o.Itemdisplayname);
                }
                this.comboBoxEdit2.Properties.Items.AddRange(bidAccounType.GetAllT2());

            }
        }

        /// <summary>
        /// 绑定资金类型 编辑器里面的数据
        /// </summary>
        /// <param name="alist"></param>
        private void BindYgfee(List<Adbchoicesvalues> alist)
        {
            if (alist != null)
            {

                // Only these two account-type labels add fee choices. Any other selection,
                // including the blank item, leaves cbfeeType empty, because
                // comboBoxEdit2_SelectedIndexChanged cleared it first.
                if (this.comboBoxEdit2.Text.Equals("结算账户"))
                {
                    foreach (Adbchoicesvalues o in alist)
                    {
                        if (o.Internalvalue == "A" || o.Internalvalue == "F")
                        {
                            this.bidygFee.Add(o.Internalvalue, o.Itemdisplayname);
                            if (!dicFeeType.ContainsKey(o.Itemdisplayname))
                            {
                                dicFeeType.Add(o.Itemdisplayname, o.Internalvalue);
                            }
                        }
                    }
                    this.cbfeeType.Properties.Items.AddRange(bidygFee.GetAllT2());

                }
                if (this.comboBoxEdit2.Text.Equals("实盘保证金账户"))
                {
                    foreach (Adbchoicesvalues o in alist)
                    {
                        if (o.Internalvalue == "D" || o.Internalvalue == "G")
                        {
                            this.bidygFee.Add(o.Internalvalue, o.Itemdisplayname);
                            if (!dicFeeType.ContainsKey(o.Itemdisplayname))
                            {
                                dicFeeType.Add(o.Itemdisplayname, o.Internalvalue);
                            }
                        }
                    }
                    this.cbfeeType.Properties.Items.AddRange(bidygFee.GetAllT2());

                }

            }
        }

        /// <summary>
        /// 绑定币种 
        /// </summary>
        /// <param name="alist"></param>
        private void bindCurrencyName(List<YgCurrency> alist)
        {
            if (alist != null)
            {
                // Shows Shortname entries after a blank first item; bidygcurrency is keyed by
                // Name.
                this.comboBoxEdit1.Properties.Items.Add("");
                foreach (YgCurrency o in alist)
                {
                    this.bidygcurrency.Add(o.Name, o.Shortname);
                }
                this.comboBoxEdit1.Properties.Items.AddRange(bidygcurrency.GetAllT2());

            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The review dialog comes from the Spring container by name; its userName and password
            // are read only after it closes.
            ToReviewUI tr = SpringHelper.GetObject<ToReviewUI>("ToReviewUI");
            DialogResult dr = tr.ShowDialog();
            // BeginInvoke runs insert on the UI thread after this click handler returns. Any
            // result other than OK submits nothing.
            this.BeginInvoke((MethodInvoker)(() =>
            {
                if (dr == DialogResult.OK)
                {
                    insert(tr.userName, tr.password);
                }
            }));
        }

        private void insert(string userName, string password)
        {
            Dictionary<string, object> dic;
            posting lp = new posting();
            Data data = new Data();
            Extra extra = new Extra();
            // The amount is parsed with toDec, so unparsable text is sent as 0.
            data.Account = accountUI.AccountNo;
            //金额 
            data.FeeAmount = toDec(txtFeeAmount.Text.Trim());
            //资金类型 
            string fetType = this.cbfeeType.Text.Trim();
            //出入金标识
            if (ckDeposit.Checked)
            {
                data.FeeAction = "D";
            }
            else if (ckWithdraw.Checked)
            {
                data.FeeAction = "W";
            }
            // If the fee text is blank or unknown, FeeType is left at its default rather than
            // rejected here.
            if (dicFeeType.ContainsKey(fetType))
            {
                data.FeeType = dicFeeType[fetType];
            }
            // The bank code is fixed rather than taken from a control.
            data.Bank = "H";
            //审批人员编号
            data.ApprovedBy = userName;
            data.OperatedBy = LocalEnv.UserInfo.UserName;
            // The label holds the trade date as yyyy/MM/dd, set in Load; getDate converts it back
            // to yyyyMMdd for TradeDate.
            string invailDate = this.llTradingDate.Text.Trim();
            //备注
            data.Comments = this.moMemo.Text.Trim();
            // Over-long comments abort before anything is sent; the server also has a code 5 for
            // this case.
            if (data.Comments.Length > 280)
            {
                DialogResult r = MsgBox.InfoMsgBox("info", new string[] { "", "输入字符长度超出限额。" }, MessageBoxButtons.OK);
                return;
            }
            extra.Password = password;
            data.TradeDate = getDate(invailDate);
            lp.Code = 0;
            lp.Data = data;
            lp.Extra = extra;

            // The limit is 10,000,000,000. For example, 10000000000.01 is refused, while exactly
            // 10000000000 passes because the test is strictly greater.
            Decimal twoZero = 10000000000;
            if (data.FeeAmount > twoZero)
            {
                DialogResult r = MsgBox.InfoMsgBox("info", new string[] { "", "输入的调整金额太大。" }, MessageBoxButtons.OK);
                return;
            }

            dic = new Dictionary<string, object>();
            string json = MsgHelper.Serializer<posting>(lp);
            // The dictionary returned by getLoginInfo replaces the empty one created above, and it
            // is what the service receives.
            dic = EncryptHelper.getLoginInfo(json);
            // The service call runs off the UI thread so the control stays responsive; the result
            // boxes are shown from that pool thread.
            ThreadPoolHelper.QueueUserWorkItem(o =>
            {

                Ats.Model.Settlement.posting sp = iYmStlPostingBLLService.ModifyPosting(dic);
                if (sp.Code == 1)
                {
                    DialogResult r = MsgBox.InfoMsgBox("info", new string[] { "Saved successfully.", "保存成功。" }, MessageBoxButtons.OK);

                }
                else
                {
                    string failureReason = "";
                    // A code with no entry in dicCode, for example 9, gives only the generic
                    // failure text.
                    if (dicCode.ContainsKey(sp.Code))
                    {
                        failureReason = "失败原因：" + dicCode[sp.Code];

                    }
                    DialogResult r = MsgBox.InfoMsgBox("info", new string[] { "Save failed.", "保存失败。" + failureReason }, MessageBoxButtons.OK);
                }


            });
        }

        private void PostingAdjUI_Load(object sender, EventArgs e)
        {
            // These two maps are created here, so any handler that writes to dicFeeType or bidBank
            // works only after Load.
            this.dicFeeType = new Dictionary<string, string>();
            this.bidBank = new BidirectionalMapping<string, string>();
            accountUI = new AccountUI();
            this.accountUI.Dock = DockStyle.Fill;
            this.accountUI.Margin = new Padding(3, 8, 3, 3);
            this.accountUI.Status = false;
            this.accountUI.valueChanged += accountUI_valueChanged;
            // Places the picker at column 1, row 1, beside labelControl4, spanning three columns.
            this.tableLayoutPanel1.Controls.Add(accountUI, 1, 1);
            this.tableLayoutPanel1.SetColumnSpan(this.accountUI, 3);

            YmSystemStatus v = iYmStlPostingBLLService.Get();
            string tradingDate = "";
            // Fills dicCode before any reply can be looked up.
            init();
            try
            {
                // TradeDate arrives as yyyyMMdd and is shown as yyyy/MM/dd. A parse error, or a
                // null reply from Get, is logged and leaves the label empty.
                if (!string.IsNullOrEmpty(v.TradeDate))
                {

                    tradingDate = DateTime.ParseExact(v.TradeDate, "yyyyMMdd", CultureInfo.CurrentCulture).ToString("yyyy/MM/dd");

                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            this.llTradingDate.Text = tradingDate;

            // YM_FEE_TYPE feeds the per-account filter, while comboBoxEdit2_SelectedIndexChanged
            // reads the separate YG_FEE_TYPE category.
            ymFeeTye = iYmStlPostingBLLService.GetAdbchoicesvalues("YM_FEE_TYPE");
            List<Adbchoicesvalues> fee = iYmStlPostingBLLService.GetAdbchoicesvalues("YM_BANK");
            List<Adbchoicesvalues> accounType = iYmStlPostingBLLService.GetAdbchoicesvalues("YG_Account_TYPE");
            BindAccounType(accounType);

            List<YgCurrency> YgCurrency = iYmStlPostingBLLService.SelectYgCurrencyName("");
            bindCurrencyName(YgCurrency);
            foreach (Adbchoicesvalues o in fee)
            {
                bidBank.Add(o.Internalvalue, o.Itemdisplayname);
            }
        }

        private void accountUI_valueChanged()
        {
            string prent = accountUI.PrentCN;
            string account = accountUI.AccountNo;
            List<Adbchoicesvalues> aftm = new List<Ats.Model.Common.Adbchoicesvalues>();
            foreach (Adbchoicesvalues d in ymFeeTye)
            {
                if (prent == "E")
                {
                    if (d.Internalvalue == "C" || d.Internalvalue == "M")
                    {
                        aftm.Add(d);
                    }
                }
                else if (prent == "M")
                {
                    if (d.Internalvalue == "C" || d.Internalvalue == "D" || d.Internalvalue == "M" || d.Internalvalue == "P" || d.Internalvalue == "A")
                    {
                        aftm.Add(d);
                    }
                }
                else if (prent == "S")
                {
                    if (d.Internalvalue == "D" || d.Internalvalue == "M" || d.Internalvalue == "P" || d.Internalvalue == "A")
                    {
                        aftm.Add(d);
                    }
                }
                else if (prent == "B")
                {
                    if (d.Internalvalue == "C" || d.Internalvalue == "M" || d.Internalvalue == "D")
                    {
                        aftm.Add(d);
                    }
                }
                else if (prent == "C" || prent=="I")
                {
                    if (d.Internalvalue == "C" || d.Internalvalue == "D" || d.Internalvalue == "M" || d.Internalvalue == "P" || d.Internalvalue == "A")
                    {
                        aftm.Add(d);
                    }
                }
            }
            setStrItems(aftm);
        }

        /// <summary>
        /// Code 1 means success and is handled in insert, so only the codes 2 to 8 need reasons.
        /// </summary>
        private void init()
        {
            dicCode = new Dictionary<decimal, string>();
            dicCode.Add(2, "操作人员无权限");
            dicCode.Add(3, "操作人员跟审批人员不能一样");
            dicCode.Add(4, "审批人员无权限");
            dicCode.Add(5, "备注过长");
            dicCode.Add(6, "超过调整净额限制");
            dicCode.Add(7, "银行检查不成功");
            dicCode.Add(8, "出入金要素检查失败");
        }

        private delegate void setStrCombox(List<Ats.Model.Common.Adbchoicesvalues> ymFeeTye);

        /// <summary>
        /// If called from a non-UI thread, it re-enters itself on the UI thread through Invoke. It
        /// clears the text and items, then adds each display name, but does not touch bidygFee.
        /// </summary>
        private void setStrItems(List<Ats.Model.Common.Adbchoicesvalues> ymFeeTye)
        {
            if (this.InvokeRequired)
            {
                setStrCombox list = setStrItems;
                this.Invoke(list, ymFeeTye);
            }
            else
            {
                this.cbfeeType.Text = "";
                this.cbfeeType.Properties.Items.Clear();
                foreach (Ats.Model.Common.Adbchoicesvalues a in ymFeeTye)
                {
                    this.cbfeeType.Properties.Items.Add(a.Itemdisplayname);
                    if (!dicFeeType.ContainsKey(a.Itemdisplayname))
                    {
                        dicFeeType.Add(a.Itemdisplayname, a.Internalvalue);
                    }
                }
            }
        }

        /// <summary>
        /// TryParse uses the current culture and sets d to 0 on failure, so "" and "abc" both
        /// return 0.
        /// </summary>
        private decimal toDec(string s)
        {
            decimal d = 0;
            decimal.TryParse(s, out d);
            return d;
        }

        /// <summary>
        /// An empty string is returned unchanged. A non-empty string that does not match yyyy/MM/dd
        /// makes ParseExact throw FormatException.
        /// </summary>
        private string getDate(string date)
        {
            if (!string.IsNullOrEmpty(date))
            {
                date = DateTime.ParseExact(date, "yyyy/MM/dd", CultureInfo.CurrentCulture).ToString("yyyyMMdd");
            }
            return date;
        }


        private void ckEAccouont_CheckedChanged(object sender, EventArgs e)
        {
            // Checked: loads the logged-in user's own account into the picker and locks it.
            // Unchecked: clears the picker with an empty YmAccount and unlocks it.
            if (this.ckEAccouont.Checked)
            {
                YmAccount act = new YmAccount();
                act.Account = LocalEnv.UserInfo.Account;
                act.AccountName = LocalEnv.UserInfo.AccountName;
                act.PrentCN = LocalEnv.UserInfo.AccountType;
                accountUI.setAccount(act);
                setLabaelText("交易所：");
                EnabledChangedText(false);

            }
            else
            {
                YmAccount act = new YmAccount();
                accountUI.setAccount(act);
                setLabaelText("客户/会员：");
                EnabledChangedText(true);
            }
        }


        private void setLabaelText(string s)
        {
            // Uses the same Invoke re-entry as setStrItems, so it is safe to call from any thread.
            if (this.InvokeRequired)
            {
                SimpleStr list = setLabaelText;
                this.Invoke(list, s);
            }
            else
            {
                labelControl4.Text = s;
            }

        }

        private void EnabledChangedText(bool b)
        {
            if (this.InvokeRequired)
            {
                SimpleBool list = EnabledChangedText;
                this.Invoke(list, b);
            }
            else
            {
                accountUI.Enabled = b;
            }
        }

        private void txtFeeAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 8 is Backspace. When the selection equals the whole text, the field is
            // reset to null so that NullValuePrompt shows again. This also happens when the field
            // is empty and nothing is selected, since both strings are empty.
            if (e.KeyChar == 8)
            {
                string s1 = txtFeeAmount.SelectedText;
                string s = this.txtFeeAmount.Text;
                if (s == s1)
                {
                    TextChanged();
                }
            }
        }

        private void TextChanged()
        {
            if (this.InvokeRequired)
            {
                Simple list = TextChanged;
                this.Invoke(list);
            }
            else
            {
                this.txtFeeAmount.EditValue = null;
            }
        }

        private void txtFeeAmount_EditValueChanged(object sender, EventArgs e)
        {
            decimal amount = toDec(txtFeeAmount.Text.Trim());
            Decimal twoZero = 10000000000;
            // This only warns and keeps the value; insert repeats the same check and refuses to
            // send.
            if (amount > twoZero)
            {
                DialogResult r = MsgBox.InfoMsgBox("info", new string[] { "", "输入的调整金额太大。" }, MessageBoxButtons.OK);
            }
        }

        private void comboBoxEdit2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the fee text, items and bidygFee before rebinding, so choices from the
            // previous account type do not build up. dicFeeType is left as it is.
            this.cbfeeType.Text = "";
            this.cbfeeType.Properties.Items.Clear();
            this.bidygFee.Clear();
            List<Adbchoicesvalues> feeType = iYmStlPostingBLLService.GetAdbchoicesvalues("YG_FEE_TYPE");
            BindYgfee(feeType);
        }

       
    }
}
