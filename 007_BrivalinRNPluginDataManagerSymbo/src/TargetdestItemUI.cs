/*
 * Template for tabs that edit one kind of record under the selected target destination. The
 * constructor lays out the key combo, any subclass fields from AddOtherEdits and the description,
 * then three buttons and a grid. Subclasses supply loading, existence, insert, update, delete and
 * field access through the abstract hooks. Add and Modify validate with CheckInput, test Exists to
 * pick between the "already exists" and "does not exist" messages, then call Insert or Update with
 * the trimmed key and description and CurrentShortName as the destination. Remove works on the
 * focused grid row, and Done reports a failure and always reloads.
 */
using System;
using System.Collections;
using Ats.Model.RN;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace Brivalin.RN.Plugin.DataManager.Symbol
{
    /// <summary>
    /// 交易目标下的一类记录（报价渠道、账户、算法、TIF）：表格列出选中交易目标的记录，
    /// 选中一行填入编辑区，可新增、修改描述、删除。
    /// </summary>
    public abstract class TargetdestItemUI : RnTabUI
    {
        private ComboBoxEdit cboKey;
        private TextEdit txtDescription;
        /// <summary>
        /// Protected so subclasses can append grid columns after the base constructor has run.
        /// </summary>
        protected GridView view;
        private readonly string keyCaption;
        private readonly string keyName;

        /// <param name="keyName">RonaKeyvalue 中可选值的 KeyName；没有可选值时为 null</param>
        protected TargetdestItemUI(string caption, string keyField, string keyCaption, string keyName) : base(caption)
        {
            this.keyCaption = keyCaption;
            this.keyName = keyName;
            cboKey = AddComboEdit(keyCaption);
            // The call order fixes the field order in the edit area: key first, subclass fields
            // next, description last.
            AddOtherEdits();
            txtDescription = AddTextEdit("描述");
            AddButton("新增", delegate { Add(); });
            AddButton("修改", delegate { Modify(); });
            AddButton("删除", delegate { Remove(); });
            view = AddGrid(keyField, keyCaption, "Description", "描述");
            view.FocusedRowChanged += delegate { ShowRow(view.GetFocusedRow()); };
        }

        public ISymbolBLLService ISymbolBLLService { get; set; }

        protected abstract IList Rows(string dest);
        protected abstract bool Exists(string key, string dest);
        protected abstract bool Insert(string key, string description, string dest);
        protected abstract bool Update(string key, string description, string dest);
        protected abstract bool Delete(object row);
        protected abstract string KeyOf(object row);
        protected abstract string DescriptionOf(object row);

        public override void ReloadData()
        {
            cboKey.Properties.Items.Clear();
            if (keyName != null)
            {
                foreach (RonaKeyvalue kv in ISymbolBLLService.SelectRonaKeyvalue(keyName))
                {
                    cboKey.Properties.Items.Add(kv.KeyValue);
                }
            }
            cboKey.Text = "";
            txtDescription.Text = "";
            // With no destination selected an empty list is bound and Rows is not called.
            Show(view, string.IsNullOrEmpty(CurrentShortName) ? new ArrayList() : Rows(CurrentShortName));
        }

        protected virtual void ShowRow(object row)
        {
            if (row != null)
            {
                cboKey.Text = KeyOf(row);
                txtDescription.Text = DescriptionOf(row);
            }
        }

        /// <summary>
        /// 其它输入框（默认没有），加在主键和描述之间
        /// </summary>
        protected virtual void AddOtherEdits()
        {
        }

        /// <summary>
        /// 其它必填项（默认没有）
        /// </summary>
        protected virtual bool CheckOthers()
        {
            return true;
        }

        private bool CheckInput()
        {
            if (string.IsNullOrEmpty(CurrentShortName))
            {
                Info("请先选择交易目标！");
                return false;
            }
            // CheckRequired reports and focuses the first empty field, so CheckOthers runs only
            // when the key is filled.
            return CheckRequired(cboKey, keyCaption) && CheckOthers();
        }

        private bool Add()
        {
            if (!CheckInput())
            {
                return false;
            }
            string key = cboKey.Text.Trim();
            // Add requires Exists to be false and Modify requires it to be true, so the same hook
            // separates the two actions.
            if (Exists(key, CurrentShortName))
            {
                Info(keyCaption + " " + key + " 已存在！");
                return false;
            }
            return Done(Insert(key, txtDescription.Text.Trim(), CurrentShortName));
        }

        private bool Modify()
        {
            if (!CheckInput())
            {
                return false;
            }
            string key = cboKey.Text.Trim();
            if (!Exists(key, CurrentShortName))
            {
                Info(keyCaption + " " + key + " 不存在，请用新增！");
                return false;
            }
            return Done(Update(key, txtDescription.Text.Trim(), CurrentShortName));
        }

        private bool Remove()
        {
            object row = view.GetFocusedRow();
            if (row == null)
            {
                Info("请先选择要删除的行！");
                return false;
            }
            if (!Confirm("确定删除" + keyCaption + " " + KeyOf(row) + "？"))
            {
                return false;
            }
            return Done(Delete(row));
        }

        private bool Done(bool success)
        {
            if (!success)
            {
                Info("操作失败！");
            }
            // Reloading also clears the key and description, even after a failure.
            ReloadData();
            return success;
        }
    }
}
