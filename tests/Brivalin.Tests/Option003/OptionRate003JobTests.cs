using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Brivalin.DalreTor.Plugin.Trading.FXOptionRate;
using Brivalin.DalreTor.Plugin.Trading.FXOptionRate.Model;
using Brivalin.DalreTor.Plugin.Trading.FXOptionRate.UI;
using Xunit;

namespace Brivalin.Tests.Option003
{
    /// <summary>003's option rate board, created and shown as the shell does.</summary>
    public class OptionRate003JobTests
    {
        [Fact]
        public void The_board_quotes_puts_and_calls_of_the_first_option_pair_by_tenor_and_strike_from_the_stored_market()
        {
            OptionRateUI ui = TestHost.Get<OptionRateUI>("OptionRateUI");
            // the first load waits for the pair (no warning of a missing spot, no second load racing it); a box would be closed, not hang the run
            var boxes = TestHost.Answering(DialogResult.OK, () =>
            {
            using (TestHost.Show(ui))
            {
                Stopwatch sw = Stopwatch.StartNew();
                // loaded when both quote grids show the three tenors and the pair box is enabled again
                while (!(Grids(ui).Count(g => g.dic.Count == 3) == 2 && All(ui).First(c => c.Name == "cbPair").Enabled) && sw.Elapsed < TimeSpan.FromSeconds(30))
                {
                    Application.DoEvents();
                }
                Assert.Equal(new[] { "1M", "3M", "6M" }, ui.dicPut.Values.Select(r => r.Tenor));
                foreach (OptionRate rate in ui.dicPut.Values.Concat(ui.dicCall.Values))
                {
                    Assert.Equal("USD/CNY", rate.CurrencyPair);
                    Assert.Equal(7.1030m, rate.Spot);
                    Assert.Equal(2 * ui.contextCount + 1, rate.OptionInfo.Count);
                    Assert.Single(rate.OptionInfo.Where(i => i.MidSpotBool));
                    Assert.All(rate.OptionInfo, i => Assert.True(i.AP > i.BP && i.BP > 0));
                    // a put is worth more the higher its strike, a call the lower
                    var byStrike = rate.OptionInfo.OrderBy(i => i.Strike).Select(i => i.BP).ToList();
                    var expected = rate.Type == "Put" ? byStrike.OrderBy(p => p) : byStrike.OrderByDescending(p => p);
                    Assert.Equal(expected, byStrike);
                }
            }
            });
            Assert.Empty(boxes);
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        private static System.Collections.Generic.List<RateInfoControl> Grids(Control ui)
        {
            return All(ui).OfType<RateInfoControl>().ToList();
        }
    }
}
