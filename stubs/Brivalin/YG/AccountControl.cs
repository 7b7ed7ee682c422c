// Stand-in for the platform's superior-account dialog (Brivalin.YG.Common.ComControl.AccountControl.AccountControlFrom) and client trade-parameter panel (Brivalin.YG.Common.Helper.TradeParasSetUI)
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Ats.DAL.Interface.Order;
using Ats.DAL.Interface.YG;
using Ats.Foundation.Condition;
using Ats.Model.Order;
using Ats.Model.YG;
using Brivalin.Common.Core;
using Brivalin.Common.Data;
using Brivalin.Quariro.Utils.Public.Objects;

namespace Brivalin.Quariro.Utils.Public.Objects
{
    /// <summary>Organisation layer whose trade parameters are set.</summary>
    public enum OrganizationEnum { 交易所, 会员, 机构, 客户组, 客户 }
}

namespace Brivalin.YG.Common.ComControl.AccountControl
{
    /// <summary>Pick an account of the YmAccount table; after OK its code, name, type (as displayed) and its parent's code and name are given.</summary>
    public partial class AccountControlFrom : Form
    {
        readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
        List<YmAccount> accounts = new List<YmAccount>();

        public AccountControlFrom()
        {
            Text = "账户选择"; StartPosition = FormStartPosition.CenterParent; Width = 520; Height = 400;
            list.Columns.Add("账户", 140); list.Columns.Add("名称", 200); list.Columns.Add("类型", 120);
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            var bar = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            bar.Controls.Add(ok); bar.Controls.Add(cancel);
            Controls.Add(list); Controls.Add(bar);
            AcceptButton = ok; CancelButton = cancel;
            list.DoubleClick += (s, e) => { DialogResult = DialogResult.OK; };
            Load += (s, e) => Fill();
        }

        static string TypeName(string code)
        {
            var c = SpringHelper.GetObject<IAdbChoices>("IAdbChoices").GetAdbchoicesvalues("YG_ACCOUNT_TYPE").FirstOrDefault(a => a.Internalvalue == code);
            return c == null ? code : c.Itemdisplayname;
        }

        void Fill()
        {
            accounts = StoreRows.Select(SpringHelper.GetObject<IYmAccountDALServer>("IYmAccountDALServer"), "YmAccount");
            list.Items.Clear();
            foreach (var a in accounts) list.Items.Add(new ListViewItem(new[] { a.Account, a.AccountName, TypeName(a.AccountType) }) { Tag = a });
        }

        YmAccount Chosen { get { return list.SelectedItems.Count == 0 ? null : (YmAccount)list.SelectedItems[0].Tag; } }
        YmAccount Parent { get { return Chosen == null ? null : accounts.FirstOrDefault(a => StoreRows.Same(a.Account, Chosen.ParentCode)); } }

        public string Account { get { return Chosen?.Account ?? ""; } }
        public string AccountName { get { return Chosen?.AccountName ?? ""; } }
        public string AccountType { get { return Chosen == null ? "" : TypeName(Chosen.AccountType); } }
        public string ParentCode { get { return Chosen?.ParentCode ?? ""; } }
        public string ParentName { get { return Parent?.AccountName ?? ""; } }
    }
}

namespace Brivalin.YG.Common.Helper
{
    /// <summary>The price modifiers of one client account (YgModifiers rows whose ModifiersgroupShortname is the account), edited in a grid and saved together.</summary>
    [ToolboxItem(false)]
    public partial class TradeParasSetUI : UserControl
    {
        readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AutoGenerateColumns = true, AllowUserToAddRows = true, AllowUserToDeleteRows = true };
        readonly BindingList<YgModifiers> rows = new BindingList<YgModifiers>();
        string account;

        public TradeParasSetUI()
        {
            var save = new Button { Text = "保存", Dock = DockStyle.Bottom, Height = 28 };
            save.Click += (s, e) => Save();
            Controls.Add(grid); Controls.Add(save);
            grid.DataSource = rows;
        }

        IYgModifiersDALServer Dal { get { return SpringHelper.GetObject<IYgModifiersDALServer>("IYgModifiersDALServer"); } }

        /// <summary>Shows the parameters of the account (symbol group, layer and version describe it; new rows get the account as their group).</summary>
        public void invokeSetMethod(string account, string symbolGroup, OrganizationEnum organLayer, string version)
        {
            this.account = account;
            rows.Clear();
            foreach (var m in StoreRows.Select(Dal, "YgModifiers", "ModifiersgroupShortname", account)) rows.Add(m);
        }

        void Save()
        {
            if (string.IsNullOrEmpty(account)) return;
            foreach (var m in rows) m.ModifiersgroupShortname = account;
            var c = new Condition { TableName = "YgModifiers" };
            c.AndCondition("ModifiersgroupShortname", account, ConditionOperator.Equal);
            var msg = Dal.UpdateBatch(rows.ToList(), c);
            if (msg.Header.Code != "0000") MessageBox.Show(this, msg.Header.Message, Text);
        }
    }
}
