/*
 * Property page for trading symbols. ReloadData looks up the symbol for the navigation's selected
 * short name and fills the two fields, New clears them for entry, Save inserts or updates, and
 * Delete removes the symbol together with its target-destination mappings. Save chooses insert or
 * update by CurrentShortName, not by the text box, and both Save and Delete end with RefreshNav so
 * the navigation list matches the stored data.
 */
using System;
using System.Collections.Generic;
using Ats.Model.RN;
using DevExpress.XtraEditors;

namespace Brivalin.RN.Plugin.DataManager.Symbol
{
    /// <summary>
    /// 交易品种 属性页：新增、修改、删除品种（SymbolGUI 的 PropertiesUI）
    /// </summary>
    public class SymbolPropertiesUI : RnTabUI
    {
        private TextEdit txtShortName;
        private TextEdit txtDescription;

        public ISymbolBLLService ISymbolBLLService { get; set; }

        public SymbolPropertiesUI() : base("属性")
        {
            txtShortName = AddTextEdit("短名");
            txtDescription = AddTextEdit("描述");
            AddButton("新增", delegate { New(); });
            AddButton("保存", delegate { Save(); });
            AddButton("删除", delegate { Delete(); });
        }

        public override void ReloadData()
        {
            RonaSymbol po = ISymbolBLLService.SelectRonaSymbolByShortName(CurrentShortName);
            // When no symbol is found, including in new mode where CurrentShortName is null, both
            // fields are cleared and the short name stays editable.
            txtShortName.Text = po == null ? "" : po.ShortName;
            txtDescription.Text = po == null ? "" : po.Description;
            // 短名是主键：已有品种只能改描述
            txtShortName.Properties.ReadOnly = po != null;
        }

        private void New()
        {
            // Clearing PTabVo makes CurrentShortName null, which puts the next Save on the insert
            // path.
            PTabVo = null;
            ReloadData();
            txtShortName.Focus();
        }

        private bool Save()
        {
            if (!CheckRequired(txtShortName, "短名"))
            {
                return false;
            }
            RonaSymbol po = new RonaSymbol();
            po.ShortName = txtShortName.Text.Trim();
            po.Description = txtDescription.Text.Trim();
            bool success;
            if (string.IsNullOrEmpty(CurrentShortName))
            {
                // The duplicate check runs only on insert. On update the short-name box is
                // read-only, so it still holds the loaded key.
                if (ISymbolBLLService.SelectRonaSymbolByShortName(po.ShortName) != null)
                {
                    Info("品种 " + po.ShortName + " 已存在！");
                    return false;
                }
                success = ISymbolBLLService.Insert_RonaSymbol(po);
            }
            else
            {
                success = ISymbolBLLService.Update_RonaSymbol(po);
            }
            if (!success)
            {
                Info("保存失败！");
                return false;
            }
            RefreshNav(po.ShortName);
            return true;
        }

        private bool Delete()
        {
            string shortName = CurrentShortName;
            if (string.IsNullOrEmpty(shortName) || !Confirm("确定删除品种 " + shortName + " 及其在各交易目标的配置？"))
            {
                return false;
            }
            // 先删各交易目标里的该品种，再删品种
            List<RonaTargetdestSymbol> mappings = ISymbolBLLService.SelectRonaTargetdestSymbolListByShortName(shortName);
            RonaSymbol po = new RonaSymbol();
            po.ShortName = shortName;
            // The mapping batch delete is called only when there are mappings. Because of
            // short-circuiting, a failed mapping delete stops the call to Delete_RonaSymbol, and
            // both outcomes show the same failure message.
            if ((mappings.Count > 0 && !ISymbolBLLService.DeleteBatchRonaTargetdestSymbol(mappings)) || !ISymbolBLLService.Delete_RonaSymbol(po))
            {
                Info("删除失败！");
                return false;
            }
            // Null keeps the previous selection when it still exists and otherwise falls back to
            // the first item, which applies here because this symbol is gone.
            RefreshNav(null);
            return true;
        }
    }
}
