// Stand-in for platform pieces the risk plug-in (005) uses: setup values, the container's dependency mark, plug-in params, theme colours, deal-capture names
//
// Requests to the owners (p005), for the lead to fold in:
// - brv: enum members 005 spells: Brivalin.Frame.Language.LanguageEnum.ZH_CN (= Chinese); Brivalin.UI.PieChartControl.EdgeColorType
//   .SimilarToSliceColor and ShadowStyle.Edge.
// - brv: SpringHelper also fills the non-public properties marked [Dependency] (OverallPositionBLLService's private DAL properties).
// - brv: SpringHelper also fills public static properties still null (ForecastRateGUI.iForecastrateBLLService; the screen's list is empty
//   and its load logs a NullReferenceException until then).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ats.Message;
using Ats.Model.DataManager.StaticData;
using Ats.Pingo;
using Condition = Ats.Foundation.Condition.Condition;

namespace Brivalin.Common.Core
{
    /// <summary>Marks a property the container fills (by its name); IsUseObjectMother false: no shared default object.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public partial class DependencyAttribute : Attribute
    {
        public bool IsUseObjectMother { get; set; }
    }
}

namespace Brivalin.Plugin.Imp
{
    /// <summary>The host's format request handed to a screen's SetFormat.</summary>
    public partial class FormateObject { }
}

namespace Brivalin.Quariro.Utilities.Administrator.Setup
{
    /// <summary>The system setup values (table Setup: ACTIVEMONITOR, NEAREXCESS, SMALLEXCESS, COLLATERALWARNING, COLLATERALCEF ...).</summary>
    public static partial class SetupServer
    {
        public static ATSFeedMessage Select() { return PingoFeed.Rows("Setup", null); }
    }
}

namespace Brivalin.Quariro.Utils.Constants
{
    public static partial class LocalParams
    {
        /// <summary>The host settings' param values.</summary>
        public static PluginsParam PLUGINS_PARAM { get { return new PluginsParam(); } }
    }

    public partial class PluginsParam
    {
        /// <summary>&lt;params&gt;&lt;param name=".." value=".." /&gt;...&lt;/params&gt;</summary>
        public string ToXML()
        {
            return new System.Xml.Linq.XElement("params", Brivalin.Common.LocalEnv.Entries("param")).ToString(System.Xml.Linq.SaveOptions.DisableFormatting);
        }
    }
}

namespace Brivalin.Common
{
    public static partial class CallCtrlWithThreadSafety
    {
        /// <summary>Rereads the grid's data source on the owner's GUI thread.</summary>
        public static void RefreshGridControlDataSource(DevExpress.XtraGrid.GridControl grid, Control owner) { OnGui(owner, () => grid.RefreshDataSource()); }
        /// <summary>Fits the view's columns to their contents on the owner's GUI thread.</summary>
        public static void BestFitColumGridView(DevExpress.XtraGrid.Views.Grid.GridView view, Control owner) { OnGui(owner, () => view.BestFitColumns()); }
    }
}

namespace Brivalin.Quariro.Utils.Public
{
    public static partial class FileUtils
    {
        /// <summary>Asks for a file (named after the screen) and writes the tree's visible columns and every node, as shown, to it as CSV.</summary>
        public static void ExportExcel(string name, DevExpress.XtraTreeList.TreeList tree)
        {
            if (tree == null) return;
            string file = SaveFileDialog("csv", name, "CSV|*.csv");
            if (string.IsNullOrEmpty(file)) return;
            var cols = tree.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            var sb = new System.Text.StringBuilder(Brivalin.Common.Public.ExportHelper.CsvUtil.Line(cols.Select(c => c.Caption)) + Environment.NewLine);
            Action<DevExpress.XtraTreeList.Nodes.TreeListNodes> write = null;
            write = nodes => { foreach (var n in nodes) { sb.AppendLine(Brivalin.Common.Public.ExportHelper.CsvUtil.Line(cols.Select(c => n.GetDisplayText(c)))); write(n.Nodes); } };
            write(tree.Nodes);
            System.IO.File.WriteAllText(file, sb.ToString(), new System.Text.UTF8Encoding(true));
        }
    }
}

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

namespace Brivalin.UI.CRateControl
{
    /// <summary>Colours of the platform's rate and summary controls for the current theme.</summary>
    public partial class CStyle
    {
    }
}

namespace Brivalin.UI.PieChartControl
{
    public partial class PieChartControl
    {
        /// <summary>The pie may sit on its parent's background (Color.Transparent), as the collateral summary sets it.</summary>
        public override Color BackColor
        {
            get { return base.BackColor; }
            set { SetStyle(ControlStyles.SupportsTransparentBackColor, true); base.BackColor = value; }
        }
    }
}

namespace Brivalin.Plugin.Quariro.DealCapture.FxOption.DAL
{
    /// <summary>The spot deals' data access as the option deal capture names it.</summary>
    public partial interface ISpotdealsDALServer : Ats.DAL.Interface.DealCapture.ISpotdealsDALServer { }
    public partial class SpotdealsDALServer : Ats.Server.SpotdealsDALServer, ISpotdealsDALServer { }
}

namespace Brivalin.Plugin.Quariro.DealManager.DealLog.Model
{
    /// <summary>A counterparty as the deal log lists it.</summary>
    public partial class Customer
    {
        public string ShortName { get; set; }
        public string Name { get; set; }
        public string Location { get; set; }
    }
}

namespace Brivalin.Plugin.Quariro.DealManager.DealLog.Utils
{
    public static partial class DSKHelper
    {
        public static IList<T> ATSFeedMessageToObject<T>(ATSFeedMessage msg) where T : new() { return Brivalin.Common.DSKHelper.ATSFeedMessageToObject<T>(msg); }
    }
}
