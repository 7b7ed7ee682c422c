/*
 * A Windows Forms dialog for depositing money into a client trading account. Loading fills the
 * account-type combo and the lookup map from the choice values, then fills the grid with accounts
 * of the chosen type. Changing focus in the grid re-queries the available balance of the focused
 * account. The OK button checks the input, sends the deposit request, and refreshes the balance if
 * the request succeeds. Both service properties must be set before the form loads, because every
 * refresh calls them without a null check.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Ats.Model.Common;
using Ats.Model.PPSvr;
using Ats.Model.YG;
using Brivalin.Common;
using Brivalin.Common.Data;
using Brivalin.Quariro.Utils.UI.Dialog;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Brivalin.YG.Plugin.Trading.InOutMoney
{
    /// <summary>
    /// 内部入金: 选账户类型和账户, 输入金额后入金到交易账户
    /// </summary>
    public class Internalform : XtraForm
    {
        public IInOutBLLService IInOutBLLService { get; set; }
        public IAdbChoices iAdbChoices { get; set; }

        /// <summary>
        /// 账户类型 显示名-内部值
        /// </summary>
        private Dictionary<string, string> typeMap = new Dictionary<string, string>();

        private ComboBoxEdit comType = new ComboBoxEdit();
        private GridControl gridControl = new GridControl();
        private GridView gridView = new GridView();
        private LabelControl lbBalance = new LabelControl();
        private TextEdit txAmount = new TextEdit();
        private TextEdit txMemo = new TextEdit();
        private SimpleButton btOk = new SimpleButton();
        private SimpleButton btReset = new SimpleButton();

        public Internalform()
        {
            InitializeComponent();
            Load += Internalform_Load;
            // Any change to the selection reloads the grid, including a change to the blank first
            // item.
            comType.SelectedIndexChanged += delegate { refreshAccounts(); };
            gridView.FocusedRowChanged += delegate { showBalance(); };
            btOk.Click += btOk_Click;
            // Reset clears both inputs and re-queries the grid, but it keeps the chosen account
            // type.
            btReset.Click += delegate { txAmount.Text = ""; txMemo.Text = ""; refreshAccounts(); };
            gridView.CustomColumnDisplayText += gridView_CustomColumnDisplayText;
        }

        private void Internalform_Load(object sender, EventArgs e)
        {
            // The blank item has no entry in typeMap, so selecting it makes refreshAccounts pass a
            // null type.
            comType.Properties.Items.Add("");
            foreach (Adbchoicesvalues a in iAdbChoices.GetAdbchoicesvalues("YG_ACCOUNT_TYPE"))
            {
                // If two choices share a display name, the later value overwrites the map entry,
                // yet the combo still lists both.
                typeMap[a.Itemdisplayname] = a.Internalvalue;
                comType.Properties.Items.Add(a.Itemdisplayname);
            }
            refreshAccounts();
        }

        private void refreshAccounts()
        {
            // A display text of "" or any unmapped text gives null; a mapped name gives its
            // internal value.
            string type = typeMap.ContainsKey(comType.Text) ? typeMap[comType.Text] : null;
            gridControl.DataSource = IInOutBLLService.SelectYgClientAccount(type);
            showBalance();
        }

        private YgClientAccount selected()
        {
            // This returns null when the grid is empty, no row has focus, or the row is not a
            // YgClientAccount.
            return gridView.GetFocusedRow() as YgClientAccount;
        }

        private void showBalance()
        {
            YgClientAccount acct = selected();
            if (acct == null)
            {
                lbBalance.Text = "";
                return;
            }
            YgClientAccountbalance bal = IInOutBLLService.SelectYgClientAccountbalance(acct.AccountSubNo);
            // With the N2 format, a balance of 1234.5 is shown as the currency code followed by
            // 1,234.50, using the separators of the current culture.
            lbBalance.Text = acct.Ccy + " " + bal.Avabalance.ToString("N2");
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            YgClientAccount acct = selected();
            decimal amount;
            // The request is rejected when no account is selected, the amount is empty or not a
            // number, or the amount is zero or negative.
            if (acct == null || !decimal.TryParse(txAmount.Text, out amount) || amount <= 0)
            {
                MsgBox.InfoMsgBox("请选择账户并输入大于0的入金金额！");
                return;
            }
            ResqIntoGold req = new ResqIntoGold();
            req.Account = acct.Account;
            req.AccountSubNo = acct.AccountSubNo;
            req.Ccy = acct.Ccy;
            req.Amount = amount;
            req.Memo = txMemo.Text;
            RespBank resp = IInOutBLLService.reqIntoGold(req);
            // Only the return code "0000" counts as success; any other code shows the failure with
            // the returned message.
            if (resp.RetCode == "0000")
            {
                MsgBox.InfoMsgBox("入金成功！" + resp.RetMsg);
                txAmount.Text = "";
                showBalance();
            }
            else
            {
                MsgBox.InfoMsgBox("入金失败！" + resp.RetMsg);
            }
        }

        private void gridView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == "AccountType")
            {
                foreach (KeyValuePair<string, string> kv in typeMap)
                {
                    // The loop does not break, so if several names share one value the last name
                    // wins; a value with no match keeps its raw text.
                    if (kv.Value == Convert.ToString(e.Value)) e.DisplayText = kv.Key;
                }
            }
        }

        /// <summary>
        /// The grid is added to Controls first, so it is docked last and fills the space the top
        /// and bottom panels leave.
        /// </summary>
        private void InitializeComponent()
        {
            FlowLayoutPanel top = new FlowLayoutPanel();
            top.Dock = DockStyle.Top;
            top.Height = 34;
            top.Padding = new Padding(4);
            comType.Width = 120;
            top.Controls.AddRange(new Control[] { Label("账户类型："), comType });

            FlowLayoutPanel bottom = new FlowLayoutPanel();
            bottom.Dock = DockStyle.Bottom;
            bottom.Height = 40;
            bottom.Padding = new Padding(4);
            lbBalance.Margin = new Padding(3, 8, 3, 3);
            txAmount.Width = 120;
            txMemo.Width = 180;
            btOk.Text = "入金";
            btOk.Width = 80;
            btReset.Text = "重置";
            btReset.Width = 80;
            bottom.Controls.AddRange(new Control[] { Label("可用余额："), lbBalance, Label("入金金额："), txAmount, Label("备注："), txMemo, btOk, btReset });

            string[,] cols = { { "AccountSubNo", "账户子号" }, { "AccountNo", "账号" }, { "AccountType", "账户类型" }, { "Ccy", "币种" }, { "AccountStatus", "状态" } };
            for (int i = 0; i < cols.GetLength(0); i++)
            {
                GridColumn col = new GridColumn();
                col.FieldName = cols[i, 0];
                col.Caption = cols[i, 1];
                col.Visible = true;
                col.VisibleIndex = i;
                gridView.Columns.Add(col);
            }
            gridView.OptionsBehavior.Editable = false;
            gridControl.MainView = gridView;
            gridControl.Dock = DockStyle.Fill;

            Controls.Add(gridControl);
            Controls.Add(top);
            Controls.Add(bottom);
            Text = "内部入金";
            Size = new Size(800, 480);
        }

        private static LabelControl Label(string text)
        {
            LabelControl label = new LabelControl();
            label.Text = text;
            label.Margin = new Padding(3, 8, 3, 3);
            return label;
        }
    }
}
