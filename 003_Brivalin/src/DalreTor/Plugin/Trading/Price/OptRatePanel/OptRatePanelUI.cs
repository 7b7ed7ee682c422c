/*
 * Builds a row of parameter editors above a banded grid that has one row per tenor and a Buy/Sell
 * by Call/Put column block, and recalculates the whole grid whenever the pair or any editor
 * changes. Init runs on Load: it fills the tenor rows and the pairs, then selects the first pair,
 * which triggers the first Calculate. Calculate reads the latest rate through IPrice and asks
 * IOptRatePanelBLLService for expiry dates and premiums. It writes the results into the DataTable
 * and keeps one OptRatePanelPo per cell so that changes can be flashed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Ats.Model.Pricing;
using Brivalin.Common.Price;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace Brivalin.DalreTor.Plugin.Trading.Price.OptRatePanel
{
    /// <summary>
    /// 期权报价面板：ATM call/put premiums of a pair for each tenor, bought at the volatility less half the spread and sold at
    /// the volatility plus half of it. The tenor adjuster moves the volatility (top/bottom) and the spread (right/left) by its
    /// Unit in tenths of a vol point; changed prices flash (up red, down green).
    /// </summary>
    public class OptRatePanelUI : Brivalin.Plugin.Imp.IPluginDevImpl
    {
        public IOptRatePanelBLLService IOptRatePanelBLLService { get; set; }
        public IPrice IPrice { get; set; }

        private ComboBoxEdit cbePair = new ComboBoxEdit();
        private SpinEdit seVol = new SpinEdit();
        private SpinEdit seSpread = new SpinEdit();
        private SpinEdit seRd = new SpinEdit();
        private SpinEdit seRf = new SpinEdit();
        private GridControl gcOptRate = new GridControl();
        private BandedGridView bgvOptRate = new BandedGridView();
        private AjustAllTenors ajustAllTenors = new AjustAllTenors();
        private FlashColorHelper2 flashColorHelper;
        private DataTable table = new DataTable();
        private Dictionary<string, OptRatePanelPo> prices = new Dictionary<string, OptRatePanelPo>();

        public OptRatePanelUI()
        {
            // Labels and editors run left to right: each label is 64 wide at x, its editor starts
            // 66 further on, and the next pair begins 10 after the editor. For example, a label at
            // 6 puts the pair combo at 72 with width 100, and the next label at 182.
            Panel top = new Panel { Dock = DockStyle.Top, Height = 30 };
            int x = 6;
            foreach (var p in new[] { Tuple.Create("货币对", (Control)cbePair, 100), Tuple.Create("波动率%", (Control)seVol, 60), Tuple.Create("点差%", (Control)seSpread, 60),
                Tuple.Create("本币利率%", (Control)seRd, 60), Tuple.Create("外币利率%", (Control)seRf, 60) })
            {
                var l = new LabelControl { Text = p.Item1 };
                l.SetBounds(x, 8, 64, 14); x += 66;
                p.Item2.SetBounds(x, 4, p.Item3, 20); x += p.Item3 + 10;
                top.Controls.Add(l); top.Controls.Add(p.Item2);
            }
            // The defaults are set before the EditValueChanged handlers are attached below, so
            // they do not trigger Calculate.
            seVol.EditValue = 10m; seSpread.EditValue = 1m; seRd.EditValue = 2m; seRf.EditValue = 1m;

            // Only Tenor and Strike are fixed columns; the loop below adds the four price columns,
            // whose field names are side plus call/put, and Calculate uses the same names to
            // address cells.
            table.Columns.Add(OptConst.Tenor, typeof(string));
            table.Columns.Add(OptConst.Strike, typeof(decimal));
            gcOptRate.MainView = bgvOptRate;
            gcOptRate.Dock = DockStyle.Fill;
            bgvOptRate.OptionsBehavior.Editable = false;
            var tenorBand = bgvOptRate.Bands.AddBand("");
            foreach (string f in new[] { OptConst.Tenor, OptConst.Strike })
                { var c = new BandedGridColumn { FieldName = f, Caption = f, Visible = true }; tenorBand.Columns.Add(c); bgvOptRate.Columns.Add(c); }
            foreach (string side in new[] { OptConst.Buy, OptConst.Sell })
            {
                var band = bgvOptRate.Bands.AddBand(side);
                foreach (string cp in new[] { OptConst.Call, OptConst.Put })
                {
                    table.Columns.Add(side + cp, typeof(double));
                    // Name carries OptConst.Prefix while FieldName does not; Calculate looks
                    // columns up through the Columns indexer, which takes the field name.
                    var c = new BandedGridColumn { Name = OptConst.Prefix + side + cp, FieldName = side + cp, Caption = cp, Visible = true };
                    band.Columns.Add(c); bgvOptRate.Columns.Add(c);
                }
            }
            ajustAllTenors.Dock = DockStyle.Right;
            ajustAllTenors.Width = 120;
            // The fill grid is added first and the top bar last, because WinForms docks from the
            // last-added control back; the top bar and the right-hand adjuster therefore claim
            // their edges before the grid fills the rest.
            Controls.Add(gcOptRate);
            Controls.Add(ajustAllTenors);
            Controls.Add(top);

            flashColorHelper = new FlashColorHelper2(gcOptRate, bgvOptRate) { FlashInterval = 2, IsFlashCell = true, BackColorChange = true };
            // Each adjuster click moves by Unit tenths of a point; for example, Unit 5 moves the
            // volatility from 10 to 10.5, and the new EditValue recalculates the grid through
            // EditValueChanged.
            ajustAllTenors.Click_Top += (s, e) => Shift(seVol, ajustAllTenors.Unit * 0.1m);
            ajustAllTenors.Click_Bottom += (s, e) => Shift(seVol, -ajustAllTenors.Unit * 0.1m);
            ajustAllTenors.Click_Right += (s, e) => Shift(seSpread, ajustAllTenors.Unit * 0.1m);
            ajustAllTenors.Click_Left += (s, e) => Shift(seSpread, -ajustAllTenors.Unit * 0.1m);
            cbePair.SelectedIndexChanged += (s, e) => Calculate();
            foreach (var se in new[] { seVol, seSpread, seRd, seRf }) se.EditValueChanged += (s, e) => Calculate();
            Load += (s, e) => Init();
            Disposed += (s, e) => flashColorHelper.Dispose();
        }

        private void Init()
        {
            // Without the service nothing is loaded, so Calculate keeps returning early because
            // the table has no rows.
            if (IOptRatePanelBLLService == null) return;
            foreach (string t in IOptRatePanelBLLService.GetTenors())
                table.Rows.Add(t);
            gcOptRate.DataSource = table;
            cbePair.Properties.Items.AddRange(IOptRatePanelBLLService.GetPairs());
            // Selecting the first pair raises SelectedIndexChanged, which runs the first
            // Calculate.
            cbePair.SelectedIndex = 0;
        }

        private void Shift(SpinEdit se, decimal by)
        {
            // Values are clamped at 0, so stepping down by 0.5 from 0.3 leaves 0, not -0.2.
            se.EditValue = Math.Max(0m, Convert.ToDecimal(se.EditValue) + by);
        }

        /// <summary>Prices every tenor of the picked pair at the spot of its latest rate (mid of bid and ask).</summary>
        private void Calculate()
        {
            string pair = cbePair.Text;
            // Returns early before Init has loaded rows, or while no pair is chosen.
            if (IOptRatePanelBLLService == null || string.IsNullOrEmpty(pair) || table.Rows.Count == 0) return;
            OfrRate rate = IPrice == null ? null : IPrice.GetNewPrice(new PriceParas { Type = "01", Symbol = pair });
            // A rate with fewer than two entries leaves the grid as it was.
            if (rate == null || rate.NOMDEntries == null || rate.NOMDEntries.Count < 2) return;
            // The spot averages Ofr_Prc over all entries and counts a missing price as 0; for
            // example, 6.8 and 6.9 give 6.85.
            double spot = rate.NOMDEntries.Average(m => (double)(m.Ofr_Prc ?? 0m));
            int dps = IOptRatePanelBLLService.GetDps(pair);
            DateTime today = IOptRatePanelBLLService.GetServerTime().Date;
            // The trade date comes from the server, not the local clock, and is passed to
            // AdvanceDateSimple as an integer in yyyyMMdd form.
            int start = int.Parse(today.ToString("yyyyMMdd"), CultureInfo.InvariantCulture);
            // The editors hold percentages: a volatility of 10 becomes 0.10, and a spread of 1
            // becomes a half-spread of 0.005, so buy prices at 0.095 and sell at 0.105.
            double v = (double)Convert.ToDecimal(seVol.EditValue) / 100, half = (double)Convert.ToDecimal(seSpread.EditValue) / 200;
            for (int r = 0; r < table.Rows.Count; r++)
            {
                DataRow row = table.Rows[r];
                string tenor = (string)row[OptConst.Tenor];
                DateTime expiry = IOptRatePanelBLLService.AdvanceDateSimple(pair, start, tenor);
                // The strike is the spot rounded to the pair's dps, the same for every tenor.
                row[OptConst.Strike] = Math.Round((decimal)spot, dps);
                foreach (string side in new[] { OptConst.Buy, OptConst.Sell })
                    foreach (string cp in new[] { OptConst.Call, OptConst.Put })
                    {
                        // Cells are keyed by row index plus side and call/put, so each cell reuses
                        // its po across recalculations, and switching pairs reuses the same keys.
                        string key = r + side + cp;
                        OptRatePanelPo po;
                        if (!prices.TryGetValue(key, out po)) prices[key] = po = new OptRatePanelPo();
                        po.Pair = pair; po.Tenor = tenor; po.Strike = Math.Round((decimal)spot, dps); po.Date = expiry.ToString("yyyyMMdd");
                        po.Spot = spot; po.Rd = (double)Convert.ToDecimal(seRd.EditValue) / 100; po.Rf = (double)Convert.ToDecimal(seRf.EditValue) / 100;
                        // The buy volatility is floored at 0.0001, so a spread wider than twice
                        // the volatility never passes zero or a negative volatility to pricing.
                        po.V = side == OptConst.Buy ? Math.Max(0.0001, v - half) : v + half;
                        po.CallPut = cp == OptConst.Call ? CallPut.Call : CallPut.Put;
                        po.Direction = side == OptConst.Buy ? DealDirection.Buy : DealDirection.Sell;
                        FxGreeks g = IOptRatePanelBLLService.CalOptionPrice(new FxArguments
                        {
                            OptionType = OptionType.Vanilla, ExType = ExType.European, DealDirection = po.Direction, Pair = pair, Type = cp,
                            S = spot, K = (double)po.Strike, V = po.V, rd = po.Rd, rf = po.Rf, TradeDate = today.ToString("yyyyMMdd"), ExpiryDate = po.Date
                        });
                        // A null result becomes NaN, which the grid shows as an empty cell.
                        po.P = g == null ? double.NaN : g.P;
                        po.Price = po.P;
                        // Premiums are rounded to two more decimals than the pair's dps.
                        row[side + cp] = double.IsNaN(po.P) ? (object)DBNull.Value : Math.Round(po.P, dps + 2);
                        // Only cells whose po reports a change flash: Up flashes red, and any
                        // other change flashes green.
                        if (po.PriceChanged != ChangeStatus.Equal)
                            flashColorHelper.ChangedData(new ChangeRow { RowHandle = r, Column = bgvOptRate.Columns[side + cp], FlashColor = po.PriceChanged == ChangeStatus.Up ? Color.Red : Color.Green });
                    }
            }
            // A single refresh after all rows are written redraws the grid once.
            gcOptRate.RefreshDataSource();
        }
    }
}
