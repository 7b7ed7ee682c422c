/*
 * Property page for trading customers. ReloadData reads the customer named by the navigation
 * selection into the short-name and description boxes, New clears PTabVo to enter insert mode, and
 * Save inserts or updates depending on whether a customer was selected. Delete first removes every
 * account the customer has at target destinations, then the customer itself. Every successful Save
 * and Delete calls RefreshNav so the navigation list is read again.
 */
using System;
using Ats.Model.RN;
using DevExpress.XtraEditors;

namespace Brivalin.RN.Plugin.DataManager.Symbol.TargetdestAccountDefinition
{
    /// <summary>
    /// 交易客户 属性页：新增、修改、删除客户（TargetdestAccountDefinitionGUI 的 PropertiesUI）
    /// </summary>
    public class CustomerPropertiesUI : RnTabUI
    {
        private TextEdit txtShortname;
        private TextEdit txtDescription;

        public ITargetdestAccountDefinitionBLLService ITargetdestAccountDefinitionBLLService { get; set; }

        public CustomerPropertiesUI() : base("属性")
        {
            txtShortname = AddTextEdit("客户短名");
            txtDescription = AddTextEdit("描述");
            AddButton("新增", delegate { New(); });
            AddButton("保存", delegate { Save(); });
            AddButton("删除", delegate { Delete(); });
        }

        public override void ReloadData()
        {
            RonaCustomer po = ITargetdestAccountDefinitionBLLService.SelectRonaCustomerByShortName(CurrentShortName);
            txtShortname.Text = po == null ? "" : po.Shortname;
            txtDescription.Text = po == null ? "" : po.Description;
            // The box is read-only once a customer is loaded, so an update cannot change the
            // customer's key.
            txtShortname.Properties.ReadOnly = po != null;
        }

        private void New()
        {
            PTabVo = null;
            ReloadData();
            txtShortname.Focus();
        }

        private bool Save()
        {
            if (!CheckRequired(txtShortname, "客户短名"))
            {
                return false;
            }
            RonaCustomer po = new RonaCustomer();
            po.Shortname = txtShortname.Text.Trim();
            po.Description = txtDescription.Text.Trim();
            bool success;
            if (string.IsNullOrEmpty(CurrentShortName))
            {
                // Only new customers are checked for a duplicate short name before inserting.
                if (ITargetdestAccountDefinitionBLLService.SelectRonaCustomerByShortName(po.Shortname) != null)
                {
                    Info("客户 " + po.Shortname + " 已存在！");
                    return false;
                }
                success = ITargetdestAccountDefinitionBLLService.Insert_RonaCustomer(po);
            }
            else
            {
                success = ITargetdestAccountDefinitionBLLService.Update_RonaCustomer(po);
            }
            if (!success)
            {
                Info("保存失败！");
                return false;
            }
            RefreshNav(po.Shortname);
            return true;
        }

        private bool Delete()
        {
            string customer = CurrentShortName;
            if (string.IsNullOrEmpty(customer) || !Confirm("确定删除客户 " + customer + " 及其交易目标账户？"))
            {
                return false;
            }
            // Account deletes are issued one at a time and their results are not checked; only the
            // customer delete below decides whether a failure is reported.
            foreach (RonaTargetdestAccout accout in ITargetdestAccountDefinitionBLLService.SelectRonaTargetdestAccoutByCustomer(customer))
            {
                ITargetdestAccountDefinitionBLLService.Delete_RonaTargetdestAccout(accout);
            }
            RonaCustomer po = new RonaCustomer();
            po.Shortname = customer;
            if (!ITargetdestAccountDefinitionBLLService.Delete_RonaCustomer(po))
            {
                Info("删除失败！");
                return false;
            }
            // Null lets the navigation keep its previous selection or fall back to the first item,
            // since the deleted customer is no longer listed.
            RefreshNav(null);
            return true;
        }
    }
}
