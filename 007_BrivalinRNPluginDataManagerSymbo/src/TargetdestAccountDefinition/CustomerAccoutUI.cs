/*
 * Tab listing one customer's accounts at the various target destinations. ReloadData refills the
 * destination combo with all destinations, clears the inputs and binds the customer's accounts to
 * the grid. Focusing a row copies it into the inputs, and choosing a destination shows its quote
 * venues and tradable symbols in a label. Add, Modify and Remove each validate, call the service
 * and go through Done, which reports a failure and always reloads, so the inputs are cleared after
 * every call that reaches the service. The customer always comes from CurrentShortName, never from
 * an input.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Ats.Model.RN;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace Brivalin.RN.Plugin.DataManager.Symbol.TargetdestAccountDefinition
{
    /// <summary>
    /// 客户在各交易目标的账户：表格列出选中客户的账户；选交易目标时显示其报价渠道和品种。
    /// </summary>
    public class CustomerAccoutUI : RnTabUI
    {
        private TextEdit txtAccout;
        private ComboBoxEdit cboTargetdest;
        private TextEdit txtDescription;
        private LabelControl lblTargetdest;
        private GridView view;

        public ITargetdestAccountDefinitionBLLService ITargetdestAccountDefinitionBLLService { get; set; }

        public CustomerAccoutUI() : base("交易目标账户")
        {
            txtAccout = AddTextEdit("账户");
            cboTargetdest = AddComboEdit("交易目标");
            txtDescription = AddTextEdit("描述");
            lblTargetdest = new LabelControl();
            // The label is docked at the top like the edit and button rows. BringToFront makes it
            // dock after them, so it sits below the buttons, and the grid added later comes
            // further forward and fills the rest.
            lblTargetdest.Dock = System.Windows.Forms.DockStyle.Top;
            lblTargetdest.Padding = new System.Windows.Forms.Padding(6);
            this.Controls.Add(lblTargetdest);
            lblTargetdest.BringToFront();
            AddButton("新增", delegate { Add(); });
            AddButton("修改", delegate { Modify(); });
            AddButton("删除", delegate { Remove(); });
            view = AddGrid("Accout", "账户", "TargetdestShortName", "交易目标", "Description", "描述");
            view.FocusedRowChanged += delegate { ShowRow(view.GetFocusedRow() as RonaTargetdestAccout); };
            cboTargetdest.EditValueChanged += delegate { ShowTargetdest(); };
        }

        public override void ReloadData()
        {
            cboTargetdest.Properties.Items.Clear();
            foreach (RonaTargetDestination dest in ITargetdestAccountDefinitionBLLService.selectRonaTargetDestination())
            {
                cboTargetdest.Properties.Items.Add(dest.ShortName);
            }
            txtAccout.Text = "";
            cboTargetdest.Text = "";
            txtDescription.Text = "";
            // With no customer selected an empty list is bound and the service is not queried.
            IList rows = string.IsNullOrEmpty(CurrentShortName) ? new List<RonaTargetdestAccout>() : ITargetdestAccountDefinitionBLLService.SelectRonaTargetdestAccoutByCustomer(CurrentShortName);
            Show(view, rows);
        }

        private void ShowRow(RonaTargetdestAccout row)
        {
            // A null row, such as when the grid has no focused row, leaves the inputs as they are.
            if (row != null)
            {
                txtAccout.Text = row.Accout;
                cboTargetdest.Text = row.TargetdestShortName;
                txtDescription.Text = row.Description;
            }
        }

        /// <summary>
        /// 显示所选交易目标的报价渠道和可交易品种
        /// </summary>
        private void ShowTargetdest()
        {
            string dest = cboTargetdest.Text;
            if (string.IsNullOrEmpty(dest))
            {
                lblTargetdest.Text = "";
                return;
            }
            // For example, destination "D1" with venues V1 and V2 and symbol S1 produces the label
            // "D1  报价渠道: V1, V2   品种: S1".
            List<string> venues = ITargetdestAccountDefinitionBLLService.SelectRonaTargetdestVenueByTargetDest(dest).ConvertAll(p => p.ShortName);
            List<string> symbols = ITargetdestAccountDefinitionBLLService.SelectRonaTargetdestSymbolByTargetDest(dest).ConvertAll(p => p.SymbolShortName);
            lblTargetdest.Text = dest + "  报价渠道: " + string.Join(", ", venues) + "   品种: " + string.Join(", ", symbols);
        }

        private bool CheckInput()
        {
            // Accounts belong to the selected customer, so with none selected nothing can be added
            // or modified.
            if (string.IsNullOrEmpty(CurrentShortName))
            {
                Info("请先选择客户！");
                return false;
            }
            return CheckRequired(txtAccout, "账户") && CheckRequired(cboTargetdest, "交易目标");
        }

        private RonaTargetdestAccout Input()
        {
            RonaTargetdestAccout po = new RonaTargetdestAccout();
            po.Accout = txtAccout.Text.Trim();
            po.TargetdestShortName = cboTargetdest.Text.Trim();
            po.CustomerShortname = CurrentShortName;
            po.Description = txtDescription.Text.Trim();
            return po;
        }

        private bool Add()
        {
            if (!CheckInput())
            {
                return false;
            }
            RonaTargetdestAccout po = Input();
            // The duplicate check matches account, destination and customer together, so the same
            // account name can be added again under another destination.
            if (ITargetdestAccountDefinitionBLLService.SelectRonaTargetdestAccoutByParamPO(po.Accout, po.TargetdestShortName, po.CustomerShortname) != null)
            {
                Info("账户 " + po.Accout + " 已存在！");
                return false;
            }
            return Done(ITargetdestAccountDefinitionBLLService.Insert_RonaTargetdestAccout(po));
        }

        /// <summary>
        /// 按账户名修改该客户的账户（可改交易目标和描述）
        /// </summary>
        private bool Modify()
        {
            if (!CheckInput())
            {
                return false;
            }
            RonaTargetdestAccout po = Input();
            // Existence is matched only by account name within this customer, so the destination
            // and description in the inputs may differ from the stored row.
            if (!ITargetdestAccountDefinitionBLLService.SelectRonaTargetdestAccoutByCustomer(CurrentShortName).Exists(p => p.Accout == po.Accout))
            {
                Info("账户 " + po.Accout + " 不存在，请用新增！");
                return false;
            }
            return Done(ITargetdestAccountDefinitionBLLService.Update_RonaTargetdestAccout(po));
        }

        private bool Remove()
        {
            // Removal uses the focused grid row, not the inputs, so edited text has no effect on
            // which account is deleted.
            RonaTargetdestAccout row = view.GetFocusedRow() as RonaTargetdestAccout;
            if (row == null)
            {
                Info("请先选择要删除的账户！");
                return false;
            }
            if (!Confirm("确定删除账户 " + row.Accout + "？"))
            {
                return false;
            }
            return Done(ITargetdestAccountDefinitionBLLService.Delete_RonaTargetdestAccout(row));
        }

        private bool Done(bool success)
        {
            if (!success)
            {
                Info("操作失败！");
            }
            ReloadData();
            return success;
        }
    }
}
