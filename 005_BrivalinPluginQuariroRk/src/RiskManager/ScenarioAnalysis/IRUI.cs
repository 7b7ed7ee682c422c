/*
 * Edits one market's shifts for a scenario in a grid, with one row per underlying. On Load, Bind
 * builds the columns for tabName and makes a row for each yield curve, vol surface or pair. Each
 * row is prefilled from the saved details whose MarketdateclassSub and UnderlyingSub match. The
 * mode and type cells show the mapped T2 text; Describe and Save turn it back into the stored code
 * with GetT1. Save writes the rows that have a shift through the service, or deletes the market's
 * details when none do, then reloads details. VolManage turns the same rows into scenario-tree
 * entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ats.Foundation.Utils;
using Ats.Model;
using Ats.Model.DX;
using Ats.Model.RiskManager;
using Brivalin.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Brivalin.Plugin.Quariro.Rk.RiskManager.ScenarioAnalysis
{
    /// <summary>
    /// 情景明细编辑：the shifts of one market of a scenario, one row per underlying — yield curves by
    /// currency (tabName "IR"), FX pairs ("Rate") or vol surfaces by pair ("Vol") — each with its mode,
    /// type and shift. Save stores the rows that have a shift as the scenario's details of that market.
    /// </summary>
    public class IRUI : XtraUserControl
    {
        /// <summary>
        /// Selects columns, source list and market codes: "IR" and "Vol" have their own branches,
        /// and any other value is handled as the Rate tab.
        /// </summary>
        public string tabName { get; set; }
        /// <summary>The scenario (short name) edited.</summary>
        public string edjShortName { get; set; }
        public List<DxYieldcurveProperty> YieldCurve { get; set; }
        public List<Pair> pair { get; set; }
        public List<DxVolsurface> Vol { get; set; }
        public IScenarioAnalysisBLLService iScenarioAnalysisBLLService { get; set; }
        /// <summary>
        /// Maps stored mode codes (T1) to the text shown in the grid (T2); when null, codes are
        /// shown and saved unchanged.
        /// </summary>
        public BidirectionalMapping<string, string> modeMap { get; set; }
        public BidirectionalMapping<string, string> typeMap { get; set; }
        /// <summary>The scenario's saved details (all markets).</summary>
        public List<MultiposscenarioDetails> details { get; set; }

        private readonly GridControl gridControl1 = new GridControl();
        private readonly GridView gridView1 = new GridView();
        /// <summary>
        /// The grid's data source, replaced on every Bind; VolManage, clear and Save all read this
        /// list, so edits live only here until saved.
        /// </summary>
        private List<dataDescription> rows = new List<dataDescription>();

        public IRUI()
        {
            gridControl1.MainView = gridView1;
            gridView1.GridControl = gridControl1;
            gridControl1.Dock = DockStyle.Fill;
            gridView1.OptionsView.ShowGroupPanel = false;
            var bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            var btnSave = new SimpleButton { Text = "保存" };
            btnSave.Click += btnSave_Click;
            bar.Controls.Add(btnSave);
            this.Controls.Add(gridControl1);
            this.Controls.Add(bar);
            // Bind reads the public properties at Load, so they must be set before the control is
            // first shown, or the grid is built from empty lists.
            this.Load += (s, e) => Bind();
        }

        private string MarketSub
        {
            // Used both to match saved details in Row and as MarketdateclassSub when saving, so
            // the two always agree: IR gives "IR", Vol gives "VOL", any other tab gives "RATE".
            get { return tabName == "IR" ? "IR" : (tabName == "Vol" ? "VOL" : "RATE"); }
        }

        private string Market
        {
            // Vol and Rate tabs share the "FX" market and differ only by MarketSub.
            get { return tabName == "IR" ? "IR" : "FX"; }
        }

        private void Bind()
        {
            // Cleared first so that a repeated Bind does not add the columns twice.
            gridView1.Columns.Clear();
            AddColumn("Ccy", tabName == "IR" ? "币种" : "货币对", false, null);
            // The Rate tab has no ShortName column, because its rows carry the pair short name in
            // both Ccy and ShortName.
            if (tabName != "Rate") AddColumn("ShortName", tabName == "IR" ? "曲线" : "波动率曲面", false, null);
            AddColumn("Mode", "方式", true, modeMap);
            AddColumn("Type", "类型", true, typeMap);
            AddColumn("Shift", "变动", true, null);

            rows = new List<dataDescription>();
            // A null source list yields zero rows rather than an error.
            if (tabName == "IR")
                foreach (DxYieldcurveProperty y in YieldCurve ?? new List<DxYieldcurveProperty>()) rows.Add(Row(y.Currencies, y.CurvesShortname));
            else if (tabName == "Vol")
                foreach (DxVolsurface v in Vol ?? new List<DxVolsurface>()) rows.Add(Row(v.Pair, v.VolsurfaceShortname));
            else
                foreach (Pair p in pair ?? new List<Pair>()) rows.Add(Row(p.Shortname, p.Shortname));
            gridControl1.DataSource = rows;
            gridControl1.RefreshDataSource();
        }

        private void AddColumn(string field, string caption, bool edit, BidirectionalMapping<string, string> choices)
        {
            GridColumn col = new GridColumn();
            col.FieldName = field;
            col.Caption = caption;
            col.Visible = true;
            // The index is the column count before adding, so columns appear in the order of the
            // AddColumn calls.
            col.VisibleIndex = gridView1.Columns.Count;
            col.OptionsColumn.AllowEdit = edit;
            if (choices != null)
            {
                RepositoryItemComboBox combo = new RepositoryItemComboBox();
                // The combo offers T2 values, so edited cells hold display text, which Save
                // converts back with GetT1.
                combo.Items.AddRange(choices.GetAllT2().ToArray());
                col.ColumnEdit = combo;
            }
            gridView1.Columns.Add(col);
        }

        /// <summary>A row for an underlying with the shift saved for it, if any.</summary>
        private dataDescription Row(string ccy, string shortName)
        {
            dataDescription row = new dataDescription { Ccy = ccy, ShortName = shortName };
            // Only the first matching detail is used; for Rate the match key is the pair short
            // name, otherwise the curve or surface short name.
            MultiposscenarioDetails det = (details ?? new List<MultiposscenarioDetails>()).FirstOrDefault(d => d.MarketdateclassSub == MarketSub && d.UnderlyingSub == shortName);
            if (det != null)
            {
                row.Mode = modeMap == null ? det.ScenarioMode : modeMap.GetT2(det.ScenarioMode);
                row.Type = typeMap == null ? det.ScenarioType : typeMap.GetT2(det.ScenarioType);
                row.Shift = det.ScenarioShift == null ? null : det.ScenarioShift.ToString();
            }
            return row;
        }

        /// <summary>The rows with a shift, as entries of the scenario tree (a group per currency or pair, then its underlyings).</summary>
        public List<dataDescription> VolManage
        {
            get
            {
                List<dataDescription> list = new List<dataDescription>();
                // The group label becomes the TreeStr root: "IR", "FX Vol" or "FX Rate".
                string group = tabName == "IR" ? "IR" : (tabName == "Vol" ? "FX Vol" : "FX Rate");
                foreach (dataDescription r in rows.Where(x => !string.IsNullOrEmpty(x.Shift)))
                {
                    string description = Describe(r);
                    // Rate rows go flat under the group with no per-pair header.
                    if (tabName == "Rate")
                    {
                        list.Add(new dataDescription { TreeStr = group, ShortName = r.ShortName, Ccy = r.Ccy, Description = description });
                        continue;
                    }
                    // One header per currency or pair is added before its first underlying. For
                    // example, two USD curves give one header with ShortName "USD", then two
                    // entries whose TreeStr is "IR" plus the curve name.
                    if (!list.Any(x => x.TreeStr == group && x.ShortName == r.Ccy))
                        list.Add(new dataDescription { TreeStr = group, ShortName = r.Ccy });
                    list.Add(new dataDescription { TreeStr = group + r.ShortName, ShortName = r.ShortName, Ccy = r.Ccy, Description = description });
                }
                return list;
            }
        }

        /// <summary>"Increase by 10 bps": the direction, size and unit (mode D bps, P %) of a shift.</summary>
        private string Describe(dataDescription r)
        {
            decimal shift;
            // A failed parse leaves shift at 0, so text that does not parse reads as "Increase".
            decimal.TryParse(r.Shift, out shift);
            string mode = modeMap == null || r.Mode == null ? r.Mode : modeMap.GetT1(r.Mode);
            string unit = mode == "D" ? "bps" : (mode == "P" ? "%" : "");
            // Shift "10" in mode D gives "Increase by 10 bps"; the raw text is kept, so "-5" gives
            // "Decrease by -5 bps".
            return (shift >= 0 ? "Increase" : "Decrease") + " by " + r.Shift + " " + unit;
        }

        /// <summary>
        /// Resets edits in memory only; nothing is written until Save.
        /// </summary>
        public void clear()
        {
            foreach (dataDescription r in rows)
            {
                r.Mode = null;
                r.Type = null;
                r.Shift = null;
            }
            gridControl1.RefreshDataSource();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Without a scenario or a service, it returns silently with no message.
            if (string.IsNullOrEmpty(edjShortName) || iScenarioAnalysisBLLService == null) return;
            // Commits the cell being edited, so the last typed value is included in rows.
            gridView1.PostEditor();
            List<MultiposscenarioDetails> list = rows.Where(r => !string.IsNullOrEmpty(r.Shift)).Select(r => new MultiposscenarioDetails
            {
                ScenarioShortname = edjShortName,
                Marketdateclass = Market,
                MarketdateclassSub = MarketSub,
                UnderlyingSub = r.ShortName,
                ScenarioMode = modeMap == null || r.Mode == null ? r.Mode : modeMap.GetT1(r.Mode),
                ScenarioType = typeMap == null || r.Type == null ? r.Type : typeMap.GetT1(r.Type),
                ScenarioShift = r.Shift
            }).ToList();
            // When no row has a shift, the market's details for this scenario are deleted instead
            // of updated.
            bool ok = list.Count > 0
                ? iScenarioAnalysisBLLService.updateBatch_MultiposscenarioDetails(list)
                : iScenarioAnalysisBLLService.Delete_MultiposscenarioDetails(edjShortName, Market, MarketSub, true);
            if (ok)
            {
                // Reloaded so that a later Bind prefills from what was just saved.
                details = iScenarioAnalysisBLLService.SelectMultiposscenarioDetails(edjShortName);
            }
            Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("Info", ok ? "Saved" : "Save failed", ok ? "保存成功" : "保存失败");
        }
    }
}
