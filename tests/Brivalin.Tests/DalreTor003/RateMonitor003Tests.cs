using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ats.DAL.Interface.Pricing;
using Ats.Foundation.Condition;
using Ats.Model.Pricing;
using Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor;
using Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.ControlParts;
using Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.UserControls;
using Xunit;
using static Brivalin.Tests.DalreTor003.Ui;

namespace Brivalin.Tests.DalreTor003
{
    /// <summary>003 DalreTor: the rate monitor, as the shell opens it, against the server stand-in.</summary>
    public class RateMonitor003Tests
    {
        [Fact]
        public void The_rate_monitor_follows_the_servers_prices_and_its_spread_and_pair_settings_come_back_from_the_server()
        {
            RateMonitorUI screen = TestHost.Get<RateMonitorUI>("RateMonitorUI");
            using (TestHost.Show(screen))
            {
                // it opens on the server's EUR/USD rates, before any quote is published
                var c = new Condition { TableName = "ExtOfrPrice" };
                c.AndCondition("Ccypair_Engshtnm", "EUR/USD", ConditionOperator.Equal);
                c.AndCondition("Exrt_Txn_Tpcd", "01", ConditionOperator.Equal);
                IExtOfrPriceDALServer prices = Brivalin.Common.Core.SpringHelper.GetObject<IExtOfrPriceDALServer>("IExtOfrPriceDALServer");
                ExtOfrPrice server = prices.Select(c).Body.First();
                Until(() => Cell(screen, "EUR.USD") != null && Cell(screen, "EUR.USD").SpotRateL == server.Spot_Buy_Prc.Value.ToString("F4")
                    && Cell(screen, "EUR.USD").SpotRateR == server.Spot_Sell_Prc.Value.ToString("F4"), "the server's EUR/USD rates on opening");

                // the server quotes EUR/USD anew: its table shows the new rates (quoted again while waiting: the monitor's bus
                // reader subscribes once the screen has loaded and can leave the last quote of a burst queued, MQMessageHelper.initDealMq)
                Action quote = () => prices.Update(new ExtOfrPrice { Spot_Buy_Prc = 1.0881m, Spot_Sell_Prc = 1.0884m }, c);
                Until(() => Cell(screen, "EUR.USD") != null && Cell(screen, "EUR.USD").SpotRateL == "1.0881" && Cell(screen, "EUR.USD").SpotRateR == "1.0884", "the new EUR/USD rates", quote);

                // 全部启动, then the table's up arrow: the server stores one point more on bid and ask and sends it back
                All(screen).OfType<DevExpress.XtraEditors.SimpleButton>().Single(b => b.Text == "全部启动").PerformClick();
                RateMonitorTuning tuning = All(Table(screen, "EUR.USD")).OfType<RateMonitorTuning>().Single();
                Invoke(Field<object>(tuning, "labelControl6"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Until(() => Cell(screen, "EUR.USD").SpotRatePTL == "1" && Cell(screen, "EUR.USD").SpotRatePTR == "1", "the stored spreads", quote);

                // Setting: GBP/USD into the shown pairs, picked there and moved up one (Top), and 更新; the monitor then shows its
                // table, and its forward pages in the new order
                var tabs = Field<DevExpress.XtraTab.XtraTabControl>(screen, "xtbRateMonitor");
                tabs.SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(screen, "xtpSetting");
                Invoke(tabs, "OnClick", EventArgs.Empty);
                var setting = All(screen).OfType<Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.RateSetup.RateMonitorSettingGUI>().Single();
                var all = Field<ListBox>(setting, "lbAll");
                Until(() => all.Items.Count == 1, "GBP/USD among the pairs not shown");
                all.SelectedIndex = 0;
                Field<DevExpress.XtraEditors.SimpleButton>(setting, "btnLeft").PerformClick();
                var shown = Field<ListBox>(setting, "lbShow");
                shown.SelectedIndex = Enumerable.Range(0, shown.Items.Count).Single(i => shown.GetItemText(shown.Items[i]) == "GBP/USD");
                Field<DevExpress.XtraEditors.SimpleButton>(setting, "btnTop").PerformClick();
                List<string> boxes = TestHost.Answering(DialogResult.OK, () => Field<DevExpress.XtraBars.BarItem>(setting, "btnUpdate").PerformClick());
                Assert.Contains(boxes, b => b.Contains("更新成功"));
                Until(() => Table(screen, "GBP.USD") != null, "the GBP/USD table");
                Until(() => tabs.TabPages.Cast<DevExpress.XtraTab.XtraTabPage>().Select(t => t.Text).SequenceEqual(new[] { "Spot Monitor", "EUR/USD", "GBP/USD", "USD/JPY", "Setting" }),
                    "the pages in the order set");
            }
        }

        static RateMonitorTable Table(Control screen, string pair)
        {
            return All(screen).OfType<RateMonitorTable>().FirstOrDefault(t => !t.IsDisposed && t.RicKey.Pairs[0] == pair);
        }

        static RateMonitorCell Cell(Control screen, string pair)
        {
            RateMonitorTable table = Table(screen, pair);
            return table == null ? null : All(table).OfType<RateMonitorCell>().Single();
        }

        static void Invoke(object o, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { e });
            Application.DoEvents();
        }
    }
}
