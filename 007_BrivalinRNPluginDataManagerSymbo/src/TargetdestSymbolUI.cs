/*
 * Two-grid tab for assigning symbols to the selected target destination. ReloadData splits all
 * symbols into those not yet mapped, shown in the left grid, and the destination's mappings, shown
 * in the right grid. The arrow buttons move the focused row across by saving or deleting mappings
 * through the service, and Done reloads both grids afterwards. With no destination selected, both
 * grids stay empty.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Ats.Model.RN;
using DevExpress.XtraGrid.Views.Grid;

namespace Brivalin.RN.Plugin.DataManager.Symbol
{
    /// <summary>
    /// 交易目标可交易的品种：左边是未加入的品种，右边是已加入的；
    /// 添加时整批保存该交易目标的品种，移除时批量删除选中的品种。
    /// </summary>
    public class TargetdestSymbolUI : RnTabUI
    {
        private GridView viewAll;
        private GridView viewDest;

        public ISymbolBLLService ISymbolBLLService { get; set; }

        public TargetdestSymbolUI() : base("品种")
        {
            AddButton("添加 →", delegate { AddSymbol(); });
            AddButton("← 移除", delegate { RemoveSymbol(); });
            TableLayoutPanel panel = new TableLayoutPanel();
            panel.Dock = DockStyle.Fill;
            panel.ColumnCount = 2;
            panel.RowCount = 1;
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            panel.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            // The table panel places its children in the order they are added, so the first grid
            // takes the left column and the second takes the right.
            viewAll = AddGrid(panel, "ShortName", "品种", "Description", "描述");
            viewDest = AddGrid(panel, "SymbolShortName", "本交易目标的品种");
            this.Controls.Add(panel);
            // Bringing the panel to the front makes it dock last, so it fills the space below the
            // button row.
            panel.BringToFront();
        }

        public override void ReloadData()
        {
            List<RonaTargetdestSymbol> destSymbols = new List<RonaTargetdestSymbol>();
            List<RonaSymbol> others = new List<RonaSymbol>();
            if (!string.IsNullOrEmpty(CurrentShortName))
            {
                destSymbols = ISymbolBLLService.SelectRonaTargetdestSymbolByTargetDest(CurrentShortName);
                foreach (RonaSymbol symbol in ISymbolBLLService.SelectRonaSymbol())
                {
                    // For example, symbols A, B and C with B already mapped put A and C on the
                    // left and B on the right.
                    if (!destSymbols.Exists(p => p.SymbolShortName == symbol.ShortName))
                    {
                        others.Add(symbol);
                    }
                }
            }
            Show(viewAll, others);
            Show(viewDest, destSymbols);
        }

        private bool AddSymbol()
        {
            RonaSymbol symbol = viewAll.GetFocusedRow() as RonaSymbol;
            if (string.IsNullOrEmpty(CurrentShortName) || symbol == null)
            {
                Info("请先选择交易目标和左边的品种！");
                return false;
            }
            // The current mappings are read again from the service and the new one is appended, so
            // the batch save receives the destination's complete list, such as B plus the added A.
            List<RonaTargetdestSymbol> list = ISymbolBLLService.SelectRonaTargetdestSymbolByTargetDest(CurrentShortName);
            RonaTargetdestSymbol po = new RonaTargetdestSymbol();
            po.SymbolShortName = symbol.ShortName;
            po.TargetdestShortName = CurrentShortName;
            list.Add(po);
            return Done(ISymbolBLLService.SaveBatch_RonaTargetdestSymbol(list, CurrentShortName));
        }

        private bool RemoveSymbol()
        {
            RonaTargetdestSymbol po = viewDest.GetFocusedRow() as RonaTargetdestSymbol;
            if (po == null)
            {
                Info("请先选择右边要移除的品种！");
                return false;
            }
            // Only the focused mapping is deleted, wrapped in a one-item list for the batch call.
            return Done(ISymbolBLLService.DeleteBatchRonaTargetdestSymbol(new List<RonaTargetdestSymbol> { po }));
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
