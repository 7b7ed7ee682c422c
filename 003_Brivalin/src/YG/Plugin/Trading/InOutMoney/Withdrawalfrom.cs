/*
 * A withdrawal form that moves money from one of the user's trading sub-accounts to a bank card.
 * Loading fills two combo boxes from the service and keeps two dictionaries keyed by the shown
 * text, AccountSubNo and CardNo. Each selection handler looks its entry up by the combo text and
 * refreshes its label. Each then recomputes the fee, which needs both selections. Confirm checks
 * the input, builds the request from the dictionary entries, fetches the fee again and sends it.
 * Reset clears the amount and reruns the load.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Ats.Model.PPSvr;
using Ats.Model.YG;
using Ats.Model.YM;
using Brivalin.Common;
using Brivalin.Quariro.Utils.UI.Dialog;
using DevExpress.XtraEditors;

namespace Brivalin.YG.Plugin.Trading.InOutMoney
{
    /// <summary>
    /// 出金: 从交易账户出金到已绑定的银行卡
    /// </summary>
    public class Withdrawalfrom : XtraForm
    {
        /// <summary>
        /// Must be set before the form loads, because Withdrawalfrom_Load calls it without a null
        /// check.
        /// </summary>
        public IInOutBLLService IInOutBLLService { get; set; }

        /// <summary>
        /// Read once when the form is constructed; it is sent as Account on the card, fee and
        /// withdrawal requests.
        /// </summary>
        private string Account = LocalEnv.UserInfo.UserName;
        /// <summary>
        /// Keyed by the same text that is added to the combo box, so comAccount.Text finds the
        /// selected entry; any text not in the map counts as no selection.
        /// </summary>
        private Dictionary<string, YgClientAccount> accountMap = new Dictionary<string, YgClientAccount>();
        private Dictionary<string, YmPpBankinfo> cardMap = new Dictionary<string, YmPpBankinfo>();

        private ComboBoxEdit comAccount = new ComboBoxEdit();
        private ComboBoxEdit comCard = new ComboBoxEdit();
        private LabelControl lbBank = new LabelControl();
        private LabelControl lbBalance = new LabelControl();
        private LabelControl lbFee = new LabelControl();
        private TextEdit txAmount = new TextEdit();
        private SimpleButton btOk = new SimpleButton();
        private SimpleButton btReset = new SimpleButton();

        public Withdrawalfrom()
        {
            InitializeComponent();
            Load += Withdrawalfrom_Load;
            comAccount.SelectedIndexChanged += delegate { showAccount(); };
            comCard.SelectedIndexChanged += delegate { showCard(); };
            btOk.Click += btOk_Click;
            // Reset clears the amount, then reloads both lists, which reselects the first entries
            // and refreshes every label.
            btReset.Click += delegate { txAmount.Text = ""; Withdrawalfrom_Load(this, EventArgs.Empty); };
        }

        private void Withdrawalfrom_Load(object sender, EventArgs e)
        {
            // Map and combo are cleared together before refilling, so a reload drops entries that
            // the service no longer returns.
            accountMap.Clear();
            comAccount.Properties.Items.Clear();
            foreach (YgClientAccount acct in IInOutBLLService.SelectYgClientAccount(null))
            {
                accountMap[acct.AccountSubNo] = acct;
                comAccount.Properties.Items.Add(acct.AccountSubNo);
            }
            cardMap.Clear();
            comCard.Properties.Items.Clear();
            ResqSelect req = new ResqSelect();
            req.Account = Account;
            RespSelect resp = IInOutBLLService.reqSelectCard(req);
            // A null BankList leaves the card list empty, so no fee can be computed and confirm is
            // refused.
            if (resp.BankList != null)
            {
                foreach (YmPpBankinfo card in resp.BankList)
                {
                    // Only cards whose Status is "1" are offered or stored in cardMap.
                    if (card.Status != "1") continue;
                    cardMap[card.CardNo] = card;
                    comCard.Properties.Items.Add(card.CardNo);
                }
            }
            if (comAccount.Properties.Items.Count > 0) comAccount.SelectedIndex = 0;
            if (comCard.Properties.Items.Count > 0) comCard.SelectedIndex = 0;
            // Called explicitly after the index assignments so the labels are refreshed (or
            // blanked) even when no SelectedIndexChanged fires, e.g. when a list is empty.
            showAccount();
            showCard();
        }

        private void showAccount()
        {
            // Cleared first so a missing selection leaves the balance blank rather than stale.
            lbBalance.Text = "";
            if (!accountMap.ContainsKey(comAccount.Text)) return;
            YgClientAccount acct = accountMap[comAccount.Text];
            YgClientAccountbalance bal = IInOutBLLService.SelectYgClientAccountbalance(acct.AccountSubNo);
            // E.g. Ccy "USD" and Avabalance 1234.5 give "USD 1,234.50" under a culture that groups
            // with commas.
            lbBalance.Text = acct.Ccy + " " + bal.Avabalance.ToString("N2");
            showFee();
        }

        private void showCard()
        {
            lbBank.Text = "";
            if (!cardMap.ContainsKey(comCard.Text)) return;
            YmPpBankinfo card = cardMap[comCard.Text];
            List<YmBankinscode> banks = IInOutBLLService.SelectYmBankinscode(new List<string> { card.BankCode });
            // Falls back to the raw bank code when the lookup returns no row.
            lbBank.Text = (banks.Count > 0 ? banks[0].BankName : card.BankCode) + " " + card.AccountName;
            showFee();
        }

        /// <summary>
        /// 手续费: 按银行和账户币种
        /// </summary>
        private decimal showFee()
        {
            // Returns 0 with a blank label until both an account and a card are selected; the fee
            // depends on the card's bank and the account's currency.
            lbFee.Text = "";
            if (!accountMap.ContainsKey(comAccount.Text) || !cardMap.ContainsKey(comCard.Text)) return 0;
            ResqFeeAmount req = new ResqFeeAmount();
            req.Account = Account;
            req.Bank = cardMap[comCard.Text].BankCode;
            req.Ccy = accountMap[comAccount.Text].Ccy;
            RespFeeAmount resp = IInOutBLLService.reqFeeAmount(req);
            lbFee.Text = resp.FeeAmount.ToString("N2");
            return resp.FeeAmount;
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            decimal amount;
            // Rejects a missing selection, text that does not parse as decimal, or an amount of
            // zero or less, e.g. "abc" or "0".
            if (!accountMap.ContainsKey(comAccount.Text) || !cardMap.ContainsKey(comCard.Text)
                || !decimal.TryParse(txAmount.Text, out amount) || amount <= 0)
            {
                MsgBox.InfoMsgBox("请选择账户和银行卡并输入大于0的出金金额！");
                return;
            }
            YgClientAccount acct = accountMap[comAccount.Text];
            YmPpBankinfo card = cardMap[comCard.Text];
            ResqGold req = new ResqGold();
            req.Account = Account;
            req.AccountSubNo = acct.AccountSubNo;
            req.Ccy = acct.Ccy;
            req.BankCode = card.BankCode;
            req.CardNo = card.CardNo;
            req.Amount = amount;
            // The fee is requested again at submit time rather than read from the label, which
            // this call also refreshes.
            req.Fee = showFee();
            RespBank resp = IInOutBLLService.reqGold(req);
            // Only RetCode "0000" is treated as success; the amount is cleared only then, so a
            // failed attempt keeps it for retry.
            if (resp.RetCode == "0000")
            {
                MsgBox.InfoMsgBox("出金成功！" + resp.RetMsg);
                txAmount.Text = "";
            }
            else
            {
                MsgBox.InfoMsgBox("出金失败！" + resp.RetMsg);
            }
        }

        /// <summary>
        /// Builds a two-column table of seven label/control rows, with the buttons in the last row.
        /// </summary>
        private void InitializeComponent()
        {
            TableLayoutPanel table = new TableLayoutPanel();
            table.Dock = DockStyle.Top;
            table.Height = 220;
            table.Padding = new Padding(10);
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300));
            comAccount.Width = 220;
            comCard.Width = 220;
            txAmount.Width = 220;
            btOk.Text = "出金";
            btOk.Width = 80;
            btReset.Text = "重置";
            btReset.Width = 80;
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Height = 32;
            buttons.Width = 280;
            buttons.Controls.AddRange(new Control[] { btOk, btReset });
            Control[,] rows = {
                { Label("交易账户："), comAccount }, { Label("可用余额："), lbBalance }, { Label("银行卡："), comCard },
                { Label("开户银行："), lbBank }, { Label("出金金额："), txAmount }, { Label("手续费："), lbFee }, { new Label(), buttons } };
            table.RowCount = rows.GetLength(0);
            for (int i = 0; i < rows.GetLength(0); i++)
            {
                table.Controls.Add(rows[i, 0], 0, i);
                table.Controls.Add(rows[i, 1], 1, i);
            }
            Controls.Add(table);
            Text = "出金";
            Size = new Size(600, 300);
        }

        private static LabelControl Label(string text)
        {
            LabelControl label = new LabelControl();
            label.Text = text;
            return label;
        }
    }
}
