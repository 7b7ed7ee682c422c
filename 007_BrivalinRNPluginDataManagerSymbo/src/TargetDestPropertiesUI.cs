/*
 * Property page for target destinations, following the same flow as the symbol page. ReloadData
 * fills short name and description from the selected destination, New switches to insert mode by
 * clearing PTabVo, Save inserts or updates based on CurrentShortName, and Delete clears the
 * destination's dependent rows before removing the destination itself. The venue, account,
 * algorithm, TIF and symbol rows are all loaded by the destination short name, and RefreshNav
 * reads the navigation list again after every successful change.
 */
using System;
using Ats.Model.RN;
using DevExpress.XtraEditors;

namespace Brivalin.RN.Plugin.DataManager.Symbol
{
    /// <summary>
    /// 交易目标 属性页：新增、修改、删除交易目标（SymbolDefinitionGUI 的 PropertiesUI）
    /// </summary>
    public class TargetDestPropertiesUI : RnTabUI
    {
        private TextEdit txtShortName;
        private TextEdit txtDescription;

        public ISymbolBLLService ISymbolBLLService { get; set; }

        public TargetDestPropertiesUI() : base("属性")
        {
            txtShortName = AddTextEdit("短名");
            txtDescription = AddTextEdit("描述");
            AddButton("新增", delegate { New(); });
            AddButton("保存", delegate { Save(); });
            AddButton("删除", delegate { Delete(); });
        }

        public override void ReloadData()
        {
            RonaTargetDestination po = ISymbolBLLService.SelectRonaTargetDestinationByShortName(CurrentShortName);
            txtShortName.Text = po == null ? "" : po.ShortName;
            txtDescription.Text = po == null ? "" : po.Description;
            // A loaded destination keeps its short name read-only, so an update always uses the
            // key that was selected.
            txtShortName.Properties.ReadOnly = po != null;
        }

        private void New()
        {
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
            RonaTargetDestination po = new RonaTargetDestination();
            po.ShortName = txtShortName.Text.Trim();
            po.Description = txtDescription.Text.Trim();
            bool success;
            if (string.IsNullOrEmpty(CurrentShortName))
            {
                // Only the insert path checks for an existing destination with the same short
                // name.
                if (ISymbolBLLService.SelectRonaTargetDestinationByShortName(po.ShortName) != null)
                {
                    Info("交易目标 " + po.ShortName + " 已存在！");
                    return false;
                }
                success = ISymbolBLLService.Insert_RonaTargetDestination(po);
            }
            else
            {
                success = ISymbolBLLService.Update_RonaTargetDestination(po);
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
            string dest = CurrentShortName;
            // An empty CurrentShortName means nothing is selected, so no confirmation appears and
            // nothing is deleted.
            if (string.IsNullOrEmpty(dest) || !Confirm("确定删除交易目标 " + dest + " 及其渠道、账户、算法、TIF 和品种？"))
            {
                return false;
            }
            // 删除交易目标本身不动其下的记录，这里先逐项删除
            foreach (RonaTargetdestVenue venue in ISymbolBLLService.SelectRonaTargetdestVenueByTargetDest(dest))
            {
                ISymbolBLLService.Delete_RonaTargetdestVenue(venue);
            }
            foreach (RonaTargetdestAccout accout in ISymbolBLLService.SelectRonaTargetdestAccoutByTargetDest(dest))
            {
                ISymbolBLLService.Delete_RonaTargetdestAccout(accout);
            }
            foreach (RonaTargetdestAlgo algo in ISymbolBLLService.SelectRonaTargetdestAlgoByTargetDest(dest))
            {
                ISymbolBLLService.Delete_RonaTargetdestAlgo(algo);
            }
            foreach (RonaTargetdestTifs tifs in ISymbolBLLService.SelectRonaTargetdestTifsByTargetDest(dest))
            {
                ISymbolBLLService.Delete_RonaTargetdestTifs(tifs);
            }
            // Symbol mappings are removed through the batch delete, not through a loop.
            ISymbolBLLService.DeleteBatchRonaTargetdestSymbol(ISymbolBLLService.SelectRonaTargetdestSymbolByTargetDest(dest));
            RonaTargetDestination po = new RonaTargetDestination();
            po.ShortName = dest;
            if (!ISymbolBLLService.Delete_RonaTargetDestination(po))
            {
                Info("删除失败！");
                return false;
            }
            RefreshNav(null);
            return true;
        }
    }
}
