// Stand-in for the platform's account picker (Brivalin.YG.Common.ComControl.AccountSelect.AccountUI): an editable list of the YmAccount table's accounts
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ats.DAL.Interface.Order;
using Ats.Model.Order;
using Brivalin.Common.Core;
using Brivalin.Common.Data;

namespace Brivalin.YG.Common.ComControl.AccountSelect
{
    /// <summary>What a screen may ask of the account picker it holds.</summary>
    public partial interface Plus
    {
        /// <summary>true: the chosen account was refused, keep the picker marked and focused; false: clear the mark.</summary>
        void noCloseAndPrompt(bool prompt);
        void setReadOnly(bool readOnly);
    }

    /// <summary>
    /// Choose an account by typing or picking its code; the name shows beside it. With CheckType "机构" the choice is an
    /// institution and AccouontList holds it and every account below it (by ParentCode).
    /// </summary>
    public partial class AccountUI : UserControl, Plus
    {
        readonly ComboBox combo = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDown, AutoCompleteMode = AutoCompleteMode.SuggestAppend, AutoCompleteSource = AutoCompleteSource.ListItems };
        readonly Label name = new Label { Dock = DockStyle.Right, Width = 150, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
        List<YmAccount> accounts;
        YmAccount current;

        /// <summary>Raised when the chosen account changes.</summary>
        public event Action valueChanged;

        public AccountUI()
        {
            Height = 24;
            Controls.Add(combo);
            Controls.Add(name);
            combo.DropDown += (s, e) => Fill();
            combo.SelectionChangeCommitted += (s, e) => Choose(combo.SelectedItem as string);
            combo.Leave += (s, e) => { if (combo.Text != (current == null ? "" : current.Account)) Choose(combo.Text); };
            combo.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Choose(combo.Text); };
        }

        public string CheckType { get; set; } = "";
        public bool Status { get; set; }
        public bool showGroup { get; set; }
        /// <summary>The chosen account's code; setting it shows that account (name from the table) without raising valueChanged.</summary>
        public string AccountNo
        {
            get { return current == null ? "" : current.Account; }
            set
            {
                current = string.IsNullOrEmpty(value) ? null : All().FirstOrDefault(x => StoreRows.Same(x.Account, value)) ?? new YmAccount { Account = value };
                combo.Text = AccountNo;
                name.Text = current == null ? "" : current.AccountName;
                AccouontList = current == null ? new List<YmAccount>() : Below(current);
            }
        }
        public string AccountName { get { return name.Text; } set { name.Text = value; } }
        /// <summary>The account's type code as stored (e.g. "N", "Client").</summary>
        public string AccountType_Ori { get { return current == null ? "" : current.AccountType; } }
        /// <summary>The account's type as displayed (choice list YG_ACCOUNT_TYPE).</summary>
        public string AccountType
        {
            get
            {
                if (current == null || string.IsNullOrEmpty(current.AccountType)) return "";
                var c = SpringHelper.GetObject<IAdbChoices>("IAdbChoices").GetAdbchoicesvalues("YG_ACCOUNT_TYPE").FirstOrDefault(a => a.Internalvalue == current.AccountType);
                return c == null ? current.AccountType : c.Itemdisplayname;
            }
        }
        public string ParentCode { get { return current == null ? "" : current.ParentCode; } }
        /// <summary>The role letter of the account (E, M, S, B, C, I).</summary>
        public string PrentCN { get { return current == null ? "" : current.PrentCN; } }
        public List<YmAccount> AccouontList { get; private set; } = new List<YmAccount>();

        List<YmAccount> All()
        {
            if (accounts == null) accounts = StoreRows.Select(SpringHelper.GetObject<IYmAccountDALServer>("IYmAccountDALServer"), "YmAccount");
            return accounts;
        }

        void Fill()
        {
            accounts = null;
            string text = combo.Text;
            combo.Items.Clear();
            combo.Items.AddRange(All().Select(a => (object)a.Account).ToArray());
            combo.Text = text;
        }

        void Choose(string account)
        {
            var a = All().FirstOrDefault(x => StoreRows.Same(x.Account, account));
            if (a == null && !string.IsNullOrEmpty(account)) { combo.BackColor = Color.MistyRose; return; }
            setAccount(a ?? new YmAccount());
        }

        /// <summary>Shows this account as chosen (an empty one clears the choice) and raises valueChanged.</summary>
        public void setAccount(YmAccount account)
        {
            current = account == null || string.IsNullOrEmpty(account.Account) ? null : account;
            combo.BackColor = SystemColors.Window;
            combo.Text = AccountNo;
            name.Text = current == null ? "" : current.AccountName;
            AccouontList = current == null ? new List<YmAccount>() : Below(current);
            if (valueChanged != null) valueChanged();
        }

        List<YmAccount> Below(YmAccount top)
        {
            var list = new List<YmAccount> { top };
            if (CheckType != "机构") return list;
            for (int i = 0; i < list.Count; i++)
                list.AddRange(All().Where(a => StoreRows.Same(a.ParentCode, list[i].Account) && !list.Contains(a)));
            return list;
        }

        public void Clear() { setAccount(null); }

        public void noCloseAndPrompt(bool prompt)
        {
            combo.BackColor = prompt ? Color.MistyRose : SystemColors.Window;
            if (prompt) combo.Focus();
        }

        public void setReadOnly(bool readOnly) { combo.Enabled = !readOnly; }
    }
}
