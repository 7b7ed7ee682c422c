using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI;
using DevExpress.XtraGrid.Columns;
using Xunit;

namespace Brivalin.Tests.Option003
{
    /// <summary>003's option pricing sheets, created and shown as the shell does, edited as a user edits their cells.</summary>
    public class Option003JobTests
    {
        private static DataRow Row(DataTable dt, string name)
        {
            return dt.Rows.Cast<DataRow>().First(r => (r[0]?.ToString() ?? "") == name);
        }

        private static double Number(object cell)
        {
            return double.Parse((cell?.ToString() ?? "").Replace(",", ""), CultureInfo.InvariantCulture);
        }

        /// <summary>Types a value into the cell of the named row as a user does: a click on the cell opens its editor, closing it (Enter) commits (validated, then stored).</summary>
        internal static void Edit(BasePricingUI ui, string name, string field, object value)
        {
            Control editor = Click(ui, name, field);
            (editor as TextBox ?? Find<TextBox>(editor)).Text = value.ToString();
            ui.GridCongrol.MainView.CloseEditor();
            Application.DoEvents();
        }

        /// <summary>Clicks the cell of the named row as a user does and returns the editor that opens over it.</summary>
        internal static Control Click(BasePricingUI ui, string name, string field)
        {
            return Click(ui.GridCongrol, name, field);
        }

        internal static Control Click(DevExpress.XtraGrid.GridControl sheet, string name, string field)
        {
            DataGridView grid = Find<DataGridView>(sheet);
            int row = grid.Rows.Cast<DataGridViewRow>().First(r => Equals(r.Cells[0].FormattedValue, name)).Index;
            int column = grid.Columns.Cast<DataGridViewColumn>().First(c => ((GridColumn)c.Tag).FieldName == field).Index;
            Rectangle cell = grid.GetCellDisplayRectangle(column, row, false);
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            foreach (string step in new[] { "OnMouseDown", "OnMouseClick", "OnMouseUp" })
            {
                typeof(DataGridView).GetMethod(step, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { click });
            }
            Application.DoEvents();
            // the grid's own cell editor, or the editor the sheet gives that cell, shown over it
            Control editor = grid.EditingControl ?? sheet.MainView.ActiveEditor;
            Assert.True(editor != null && editor.Visible, name + " takes no typing");
            return editor;
        }

        internal static T Find<T>(Control c) where T : Control
        {
            foreach (Control x in c.Controls)
            {
                T found = x as T ?? Find<T>(x);
                if (found != null) return found;
            }
            return null;
        }

        [Fact]
        public void A_vanilla_call_is_repriced_cheaper_when_its_strike_is_raised()
        {
            VanillaUI ui = TestHost.Get<VanillaUI>("VanillaUI");
            using (TestHost.Show(ui))
            {
                double strike = Number(Row(ui.dt, BasePricingUI.colStrike)["Leg0"]);
                double bid = Number(Row(ui.dt, BasePricingUI.colPremium)["Leg0"]), ask = Number(Row(ui.dt, BasePricingUI.colPremium)["NGridColumn0"]);
                Edit(ui, BasePricingUI.colStrike, "Leg0", (strike + 0.1).ToString("0.0000", CultureInfo.InvariantCulture));
                Assert.Equal(strike + 0.1, Number(Row(ui.dt, BasePricingUI.colStrike)["Leg0"]), 4);
                double bid2 = Number(Row(ui.dt, BasePricingUI.colPremium)["Leg0"]), ask2 = Number(Row(ui.dt, BasePricingUI.colPremium)["NGridColumn0"]);
                Assert.True(bid2 > 0 && bid2 < bid && ask2 < ask, bid + "/" + ask + " -> " + bid2 + "/" + ask2);
            }
        }

        [Fact]
        public void The_KIKO_sheet_prices_below_the_vanilla_and_follows_its_knock_out_barrier()
        {
            KikoBarrier ui = TestHost.Get<KikoBarrier>("KikoBarrier");
            using (TestHost.Show(ui))
            {
                double notional = Number(Row(ui.dt, BasePricingUI.colNotional)["NGridColumn0"]);
                double bid = Number(Row(ui.dt, BasePricingUI.colPremium)["Leg0"]), ask = Number(Row(ui.dt, BasePricingUI.colPremium)["NGridColumn0"]);
                // a premium per unit well below 1 (it was the notional itself), bid below ask
                Assert.True(bid > 0 && bid < ask && ask < notional * 0.05, bid + " / " + ask + " on " + notional);
                // the call knocks out below: a knock-out barrier nearer the spot kills it sooner
                double ko = Number(Row(ui.dt, BasePricingUI.colKoBarrier)["Leg0"]), spot = Number(Row(ui.dt, BasePricingUI.colSpot)["NGridColumn0"]);
                Edit(ui, BasePricingUI.colKoBarrier, "Leg0", ((ko + spot) / 2).ToString("0.0000", CultureInfo.InvariantCulture));
                Assert.True(Number(Row(ui.dt, BasePricingUI.colPremium)["Leg0"]) < bid);
            }
        }

        [Fact]
        public void Picking_KIKO_in_the_pricing_tool_opens_a_priced_double_barrier_sheet_and_the_other_products_open_with_their_charts()
        {
            FxoPricingToolUI tool = TestHost.Get<FxoPricingToolUI>("FxoPricingToolUI");
            tool.OptionType = "KIKO Barrier";
            using (TestHost.Show(tool))
            {
                DoubleBarrier sheet = Find<DoubleBarrier>(tool);
                Assert.NotNull(sheet);
                Assert.True(Number(Row(sheet.dt, BasePricingUI.colPremium)["Leg0"]) > 0);
                // the charts run across the barriers and around the strikes the sheets priced
                Pick<DoubleBarrier>(tool, "Double Barrier", "Leg0");
                Pick<CommodityButterflyUI>(tool, "Box Spread(Otc)", "Leg1");
                // the client buys: No Touch pays (discounted) what One Touch does not
                double oneTouch = Number(Row(Pick<OneTouchUI>(tool, "One Touch", null).dt, BasePricingUI.colPremium)["Leg0"]);
                OneTouchUI noTouch = Pick<OneTouchUI>(tool, "No Touch", null);
                double notional = Number(Row(noTouch.dt, BasePricingUI.colNotional)["NGridColumn0"]);
                Assert.InRange(oneTouch + Number(Row(noTouch.dt, BasePricingUI.colPremium)["Leg0"]), notional * 0.95, notional);
                // its barrier lies above spot: on the chart, a spot past it has touched it and the No Touch is worth nothing
                double barrier = Number(Row(noTouch.dt, BasePricingUI.colBarrier)["Leg0"]);
                Func<DevExpress.XtraCharts.SeriesPointCollection> today = () => Find<DevExpress.XtraCharts.ChartControl>(tool).Series[0].Points;
                Until(() => today().Any(p => Convert.ToDouble(p.Argument) > barrier) && today().All(p => Convert.ToDouble(p.Argument) <= barrier || p.Values[0] == 0));
                // at expiry it pays its notional inside its barrier, and nothing past it
                DevExpress.XtraCharts.SeriesPointCollection expiry = Find<DevExpress.XtraCharts.ChartControl>(tool).Series[1].Points;
                Assert.True(expiry.All(p => p.Values[0] == (Convert.ToDouble(p.Argument) < barrier ? notional : 0)), string.Join(" ", expiry.Select(p => p.Argument + ":" + p.Values[0])));
                // the commodity double no-touch is drawn between its barriers, and gains when its upper barrier moves away
                CommodityDoubleTouchUI doubleNoTouch = Pick<CommodityDoubleTouchUI>(tool, "Double No Touch(Otc)", null);
                double lower = Number(Row(doubleNoTouch.dt, BasePricingUI.colLowBarrier)["Leg0"]);
                Until(() => today().Any(p => Convert.ToDouble(p.Argument) > lower && p.Values[0] > 0));
                Until(() => Find<DataGridView>(doubleNoTouch.GridCongrol).Rows.Count > 0);
                double premium = Number(Row(doubleNoTouch.dt, BasePricingUI.colPremium)["Leg0"]);
                // it is an option on the contract's futures price: at the forward, the chart reads the premium its sheet prices (per unit)
                double forward = Number(Row(doubleNoTouch.dt, BasePricingUI.colForward)["Leg0"]), atForward = today().First(p => Math.Abs(Convert.ToDouble(p.Argument) - forward) < 0.01).Values[0];
                Assert.True(Math.Abs(atForward - premium) < 1e-4, atForward + " at " + forward + ", sheet " + premium);
                Edit(doubleNoTouch, BasePricingUI.colUpBarrier, "Leg0", (Number(Row(doubleNoTouch.dt, BasePricingUI.colUpBarrier)["Leg0"]) * 1.02).ToString("0.00", CultureInfo.InvariantCulture));
                Assert.True(Number(Row(doubleNoTouch.dt, BasePricingUI.colPremium)["Leg0"]) > premium);
            }
        }

        [Fact]
        public void A_one_touch_whose_barrier_lies_out_of_reach_shows_the_greeks_the_pricer_gives_it()
        {
            FxoPricingToolUI tool = TestHost.Get<FxoPricingToolUI>("FxoPricingToolUI");
            using (TestHost.Show(tool))
            {
                OneTouchUI sheet = Pick<OneTouchUI>(tool, "One Touch", null);
                Until(() => Find<DataGridView>(sheet.GridCongrol).Rows.Count > 0);
                // the user types a barrier ten times the spot: the touch is worth nothing, and nothing moves it
                double spot = Number(Row(sheet.dt, BasePricingUI.colSpot)["NGridColumn0"]);
                Edit(sheet, BasePricingUI.colBarrier, "Leg0", (spot * 10).ToString("0.0000", CultureInfo.InvariantCulture));
                Assert.Equal(spot * 10, Number(Row(sheet.dt, BasePricingUI.colBarrier)["Leg0"]), 4);
                Assert.Equal(new[] { 0d, 0d, 0d }, new[] { BasePricingUI.colGamma, BasePricingUI.colTheta, BasePricingUI.colVolga }.Select(n => Number(Row(sheet.dt, n)["Leg0"])));
            }
        }

        /// <summary>The user picks the product in the tool's tree: its sheet, once its chart is drawn (around the strike in the named cell).</summary>
        private static T Pick<T>(FxoPricingToolUI tool, string product, string strikeCell) where T : BasePricingUI
        {
            TreeView tree = Find<TreeView>(tool);
            Func<TreeNodeCollection, IEnumerable<TreeNode>> all = null;
            all = nodes => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(all(n.Nodes)));
            tree.SelectedNode = all(tree.Nodes).First(n => n.Text == product && n.Nodes.Count == 0);
            T sheet = Find<T>(tool);
            DevExpress.XtraCharts.SeriesPointCollection points = Find<DevExpress.XtraCharts.ChartControl>(tool).Series[0].Points;
            Until(() => points.Count == 41 && (strikeCell == null || Convert.ToDouble(points[0].Argument) < Number(Row(sheet.dt, BasePricingUI.colStrike)[strikeCell])
                && Convert.ToDouble(points[40].Argument) > Number(Row(sheet.dt, BasePricingUI.colStrike)[strikeCell])));
            return sheet;
        }

        [Fact]
        public void The_box_spread_costs_the_discounted_distance_between_its_strikes()
        {
            CommodityButterflyUI ui = TestHost.Get<CommodityButterflyUI>("CommodityButterflyUI");
            using (TestHost.Show(ui))
            {
                DataRow strikes = Row(ui.dt, "Strike"), callPut = Row(ui.dt, "Call/Put");
                // bought call and sold put at the lower strike, sold call and bought put at the upper
                Assert.Equal(new[] { "Call", "Put", "Call", "Put" }, new[] { "Leg1", "Leg2", "Leg3", "Leg4" }.Select(l => callPut[l].ToString()));
                Assert.Equal(Number(strikes["Leg1"]), Number(strikes["Leg2"]));
                Assert.Equal(Number(strikes["Leg3"]), Number(strikes["Leg4"]));
                double width = Number(strikes["Leg3"]) - Number(strikes["Leg1"]);
                Assert.True(width > 0);
                // the bank buys the box: it pays the width discounted to today, at the stored CNY curve's rate (SHIBOR3M, 2.45%)
                Assert.Equal(2.45, Number(Row(ui.dt, "CNY Depo%")["Leg0"]));
                double total = Number(Row(ui.dt, "Premium")["Leg0"]);
                Assert.InRange(-total, width * 0.97, width);
            }
        }

        [Fact]
        public void The_IRS_sheet_shows_its_solved_coupon_as_the_par_coupon()
        {
            FxoPricingToolUI tool = TestHost.Get<FxoPricingToolUI>("IrPricingToolUI");
            tool.OptionType = "IRS";
            using (TestHost.Show(tool))
            {
                IRSUI sheet = Find<IRSUI>(tool);
                double coupon = Number(sheet.dt.Select("Name0='Coupon(%)'")[0]["Name1"]);
                Assert.InRange(coupon, 1, 10);
                Assert.Equal(coupon, Number(sheet.dt.Select("Name0='Par Coupon'")[0]["Name1"]), 3);
            }
        }

        [Fact]
        public void A_cap_whose_start_tenor_is_moved_keeps_its_maturity_counted_from_spot()
        {
            CapFloorUI ui = TestHost.Get<CapFloorUI>("CapFloorUI");
            using (TestHost.Show(ui))
            {
                DataRow effective = ui.dt.Select("Name0='Effective'")[0], maturity = ui.dt.Select("Name0='Maturity'")[0];
                string start = effective["Name1"].ToString(), end = maturity["Name1"].ToString();
                // the user types 2Y as the start tenor in the Type row (1Y by 5Y): the cap starts a year later and still ends 5Y after spot
                Find<TextBox>(Click(ui.GridControl, "Type", "Name1")).Text = "2Y";
                ui.GridControl.MainView.CloseEditor();
                Application.DoEvents();
                Assert.True(string.CompareOrdinal(effective["Name1"].ToString(), start) > 0, start + " -> " + effective["Name1"]);
                Assert.Equal(end, maturity["Name1"].ToString());
            }
        }

        private static int Legs(BasePricingUI ui)
        {
            return ui.dt.Columns.Cast<DataColumn>().Count(c => c.ColumnName.StartsWith("Leg")) - 1;
        }

        [Fact]
        public void The_combined_sheet_adds_a_leg_priced_into_its_total_and_removes_it_again()
        {
            FxoPricingToolUI tool = TestHost.Get<FxoPricingToolUI>("FxoPricingToolUI");
            tool.OptionType = "Combined";
            using (TestHost.Show(tool))
            {
                CombinedUI sheet = Find<CombinedUI>(tool);
                int legs = Legs(sheet);
                double total = Number(Row(sheet.dt, BasePricingUI.colPremium)["Leg0"]);
                var bands = ((DevExpress.XtraGrid.Views.BandedGrid.BandedGridView)sheet.GridCongrol.MainView).Bands;
                // the user right-clicks the last leg's header and picks Add Leg, then Delete Leg on the new one
                Menu(sheet, bands[bands.Count - 1], "btnadd");
                Assert.Equal(legs + 1, Legs(sheet));
                double added = Number(Row(sheet.dt, BasePricingUI.colPremium)["Leg" + (legs + 1)]);
                Assert.True(added > 0);
                Assert.NotEqual(total, Number(Row(sheet.dt, BasePricingUI.colPremium)["Leg0"]));
                Menu(sheet, bands[bands.Count - 1], "btndel");
                Assert.Equal(legs, Legs(sheet));
                Assert.Equal(total, Number(Row(sheet.dt, BasePricingUI.colPremium)["Leg0"]), 2);
            }
        }

        [Fact]
        public void A_combined_sheet_saved_under_a_name_reopens_from_the_tree_with_its_legs()
        {
            FxoPricingToolUI tool = TestHost.Get<FxoPricingToolUI>("FxoPricingToolUI");
            tool.OptionType = "Combined";
            using (TestHost.Show(tool))
            {
                CombinedUI sheet = Find<CombinedUI>(tool);
                int legs = Legs(sheet);
                string[] callPut = Enumerable.Range(1, legs).Select(l => Row(sheet.dt, BasePricingUI.colCallPut)["NGridColumn" + l].ToString()).ToArray();
                // Save asks a name (OK on an empty one does nothing), then stores the sheet and says so; the tree lists it under Custom Combine
                int answered = 0;
                System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 50 };
                user.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        ModuleKey dialog = form as ModuleKey;
                        if (dialog == null) { form.DialogResult = DialogResult.OK; answered++; continue; }
                        dialog.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                        if (dialog.DialogResult == DialogResult.None) Find<TextBox>(dialog).Text = "My Strangle";
                    }
                };
                user.Start();
                try
                {
                    sheet.Save.PerformClick();
                    Until(() => answered == 1 && Find<TreeView>(tool).Nodes.Cast<TreeNode>().Last().Nodes.Count == 1);
                }
                finally { user.Dispose(); }
                TreeView tree = Find<TreeView>(tool);
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Last().Nodes[0];
                Application.DoEvents();
                CombinedUI reopened = Find<CombinedUI>(tool);
                Assert.NotSame(sheet, reopened);
                Assert.Equal(legs, Legs(reopened));
                Assert.Equal(callPut, Enumerable.Range(1, legs).Select(l => Row(reopened.dt, BasePricingUI.colCallPut)["NGridColumn" + l].ToString()).ToArray());
                Assert.True(Number(Row(reopened.dt, BasePricingUI.colPremium)["Leg1"]) > 0);
            }
        }

        private static void Until(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 20000) { Application.DoEvents(); Thread.Sleep(20); }
            Assert.True(done(), "timed out");
        }

        /// <summary>Right-clicks the band's header (scrolled into view) and picks the item of the menu that opens.</summary>
        private static void Menu(CombinedUI sheet, DevExpress.XtraGrid.Views.BandedGrid.GridBand band, string item)
        {
            const BindingFlags nonPublic = BindingFlags.NonPublic | BindingFlags.Instance;
            DataGridView grid = Find<DataGridView>(sheet.GridCongrol);
            HScrollBar bar = Find<HScrollBar>(grid);
            bar.Value = bar.Maximum - bar.LargeChange + 1;
            typeof(ScrollBar).GetMethod("OnScroll", nonPublic).Invoke(bar, new object[] { new ScrollEventArgs(ScrollEventType.EndScroll, bar.Value) });
            Application.DoEvents();
            int x = Enumerable.Range(0, grid.Width).First(i => grid.HitTest(i, 5).ColumnIndex >= 0 && ((DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn)grid.Columns[grid.HitTest(i, 5).ColumnIndex].Tag).OwnerBand == band);
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Right, 1, x + 5, 5, 0);
            typeof(DataGridView).GetMethod("OnMouseDown", nonPublic).Invoke(grid, new object[] { click });
            typeof(DataGridView).GetMethod("OnMouseUp", nonPublic).Invoke(grid, new object[] { click });
            DevExpress.XtraBars.PopupMenu menu = (DevExpress.XtraBars.PopupMenu)typeof(CombinedUI).GetField("popupMenu1", nonPublic).GetValue(sheet);
            Assert.True(menu.Opened, "no menu on the band header");
            menu.HidePopup();
            ((DevExpress.XtraBars.BarItem)typeof(CombinedUI).GetField(item, nonPublic).GetValue(sheet)).PerformClick();
            Application.DoEvents();
        }
    }
}
