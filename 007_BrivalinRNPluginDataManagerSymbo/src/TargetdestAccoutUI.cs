/*
 * Account tab of a target destination, built on TargetdestItemUI. The key is the account name,
 * typed freely because no key-value list is given, and an extra required customer field sits
 * between account and description. Each hook casts rows to RonaTargetdestAccout, and Insert and
 * Update build their records through New, which takes the customer from its text box.
 */
using System.Collections;
using Ats.Model.RN;
using DevExpress.XtraEditors;

namespace Brivalin.RN.Plugin.DataManager.Symbol
{
    /// <summary>
    /// 交易目标的账户（账户 + 所属客户）
    /// </summary>
    public class TargetdestAccoutUI : TargetdestItemUI
    {
        private TextEdit txtCustomer;

        public TargetdestAccoutUI() : base("账户", "Accout", "账户", null)
        {
            // The column is appended after the base class's account and description columns, so
            // the customer column shows last.
            AddColumn(view, "CustomerShortname", "客户");
        }

        protected override void AddOtherEdits()
        {
            // This runs inside the base constructor, before this class's constructor body, so it
            // must not depend on anything that body sets.
            txtCustomer = AddTextEdit("客户");
        }

        protected override void ShowRow(object row)
        {
            base.ShowRow(row);
            if (row != null)
            {
                txtCustomer.Text = ((RonaTargetdestAccout)row).CustomerShortname;
            }
        }

        protected override bool CheckOthers()
        {
            return CheckRequired(txtCustomer, "客户");
        }

        protected override IList Rows(string dest)
        {
            return ISymbolBLLService.SelectRonaTargetdestAccoutByTargetDest(dest);
        }

        protected override bool Exists(string key, string dest)
        {
            // Existence is checked by account and destination only; the customer is not part of
            // the match.
            return ISymbolBLLService.CheckRonaTargetdestAccout(key, dest) != null;
        }

        protected override bool Insert(string key, string description, string dest)
        {
            return ISymbolBLLService.Insert_RonaTargetdestAccout(New(key, description, dest));
        }

        protected override bool Update(string key, string description, string dest)
        {
            return ISymbolBLLService.Update_RonaTargetdestAccout(New(key, description, dest));
        }

        protected override bool Delete(object row)
        {
            return ISymbolBLLService.Delete_RonaTargetdestAccout((RonaTargetdestAccout)row);
        }

        protected override string KeyOf(object row)
        {
            return ((RonaTargetdestAccout)row).Accout;
        }

        protected override string DescriptionOf(object row)
        {
            return ((RonaTargetdestAccout)row).Description;
        }

        private RonaTargetdestAccout New(string key, string description, string dest)
        {
            RonaTargetdestAccout po = new RonaTargetdestAccout();
            po.Accout = key;
            po.TargetdestShortName = dest;
            // The customer is read from the text box at call time, so insert and update send the
            // same record shape.
            po.CustomerShortname = txtCustomer.Text.Trim();
            po.Description = description;
            return po;
        }
    }
}
