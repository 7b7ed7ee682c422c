// Stand-in for the platform's deal lookup: a deal found by its id in the deal capture tables, shown field by field
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ats.Pingo;
using Condition = Ats.Foundation.Condition.Condition;

namespace Brivalin.Plugin.Quariro.DealCapture.Global
{
    /// <summary>Opens a deal from its id: the deal capture tables are searched and the deal found shown field by field.</summary>
    public static partial class GlobalDealCaptureHelper
    {
        static readonly string[] dealTables = { "Spotdeals", "Forwarddeals", "Fxswapdeals", "Fxoptionsdeals", "Swapdeals" };

        public static void SearchDeal(string dealId, string dealType)
        {
            foreach (var table in dealTables)
            {
                var row = Ats.Server.Store.Instance.RowsOf(table, new Condition().AndCondition("Id", dealId)).FirstOrDefault()
                    ?? Ats.Server.Store.Instance.RowsOf(table, new Condition().AndCondition("DealId", dealId)).FirstOrDefault();
                if (row == null) continue;
                var grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
                grid.Columns.Add("Field", "字段");
                grid.Columns.Add("Value", "值");
                foreach (var kv in row) grid.Rows.Add(kv.Key.ToUpperInvariant(), PingoFeed.Text(kv.Value));
                var form = new Form { Text = table + " " + dealId, Size = new Size(420, 480), StartPosition = FormStartPosition.CenterParent };
                form.Controls.Add(grid);
                form.Show();
                return;
            }
            Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("Info", "Deal " + dealId + " not found", "未找到交易 " + dealId);
        }
    }
}
