/*
 * Drives the three data-manager screens of the symbol plug-in as a user would. Each test gets a
 * screen from TestHost, shows it, selects tab pages, types into editors and clicks buttons, then
 * checks the result through the screen's own service. Open, Type, Press and Grid find controls by
 * walking a page's control tree, and each throws unless it finds the control it wants.
 * Confirmation and warning boxes are answered through TestHost.Answering, whose returned texts are
 * checked for the expected message.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ats.Model.RN;
using Brivalin.RN.Plugin.DataManager.Symbol;
using Brivalin.RN.Plugin.DataManager.Symbol.TargetdestAccountDefinition;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using Xunit;

namespace Brivalin.Tests.Rn007
{
    /// <summary>007's three screens, created and shown as the shell does, driven through their tab pages' boxes and buttons.</summary>
    public class Rn007JobTests
    {
        [Fact]
        public void Symbols_are_listed_added_edited_and_deleted()
        {
            SymbolGUI gui = TestHost.Get<SymbolGUI>("SymbolGUI");
            using (TestHost.Show(gui))
            {
                Control tab = Open(gui.PropertiesUI[0]);
                // The screen opens with XAUUSD selected; later checks rely on the selection
                // following each add and returning here after the delete.
                Assert.Equal("XAUUSD", gui.SelectedPTabVo.ShortName);
                Press(tab, "新增");
                Type(tab, "短名", "XPTUSD");
                Type(tab, "描述", "铂金");
                Press(tab, "保存");
                // Saving a new symbol makes it the selected one.
                Assert.Equal("XPTUSD", gui.SelectedPTabVo.ShortName);
                Type(tab, "描述", "铂金/美元");
                Press(tab, "保存");
                Assert.Equal("铂金/美元", gui.ISymbolBLLService.SelectRonaSymbolByShortName("XPTUSD").Description);
                // The delete asks for confirmation, and Yes lets it go through.
                TestHost.Answering(DialogResult.Yes, () => Press(tab, "删除"));
                Assert.Null(gui.ISymbolBLLService.SelectRonaSymbolByShortName("XPTUSD"));
                Assert.Equal("XAUUSD", gui.SelectedPTabVo.ShortName);
            }
        }

        [Fact]
        public void A_symbol_without_short_name_is_refused_with_a_message()
        {
            SymbolGUI gui = TestHost.Get<SymbolGUI>("SymbolGUI");
            using (TestHost.Show(gui))
            {
                Control tab = Open(gui.PropertiesUI[0]);
                Press(tab, "新增");
                // Saving with the short-name box empty raises a message that the short name must
                // not be empty.
                Assert.Contains(TestHost.Answering(DialogResult.OK, () => Press(tab, "保存")), s => s.Contains("短名不能为空"));
                // The seeded count of three is unchanged, so the refused save stored nothing.
                Assert.Equal(3, gui.ISymbolBLLService.SelectRonaSymbol().Count);
            }
        }

        [Fact]
        public void Destinations_get_venues_and_symbols_added_edited_and_removed()
        {
            SymbolDefinitionGUI gui = TestHost.Get<SymbolDefinitionGUI>("SymbolDefinitionGUI");
            using (TestHost.Show(gui))
            {
                ISymbolBLLService service = gui.ISymbolBLLService;
                Control properties = Open(gui.PropertiesUI[0]);
                Press(properties, "新增");
                Type(properties, "短名", "DEST3");
                Press(properties, "保存");
                Assert.Equal("DEST3", gui.SelectedPTabVo.ShortName);

                // These pages work on the selected destination, DEST3: index 1 is venues, 3
                // algorithms and 5 symbols.
                Control venues = Open(gui.PropertiesUI[1]);
                Type(venues, "渠道", "VENUE_A");
                Type(venues, "描述", "A");
                Press(venues, "新增");
                Type(venues, "渠道", "VENUE_A");
                // A second add of the same venue on the same destination is refused with an
                // already-exists message, answered OK.
                Assert.Contains(TestHost.Answering(DialogResult.OK, () => Press(venues, "新增")), s => s.Contains("已存在"));
                Type(venues, "描述", "渠道A");
                Press(venues, "修改");
                Assert.Equal("渠道A", service.CheckRonaTargetdestVenue("VENUE_A", "DEST3").Description);

                Control algos = Open(gui.PropertiesUI[3]);
                Type(algos, "算法", "TWAP");
                Press(algos, "新增");
                Type(algos, "描述", "DEST3 的时间加权");
                Press(algos, "修改");
                Assert.Equal("DEST3 的时间加权", service.SelectRonaTargetdestAlgoByTargetDest("DEST3")[0].Description);
                // DEST1's algorithm keeps its own description, so the edit touched only DEST3's
                // row.
                Assert.Equal("时间加权", service.SelectRonaTargetdestAlgoByTargetDest("DEST1")[0].Description);

                Control symbols = Open(gui.PropertiesUI[5]);
                // Grids are counted in control-tree order: grid 0 lists symbols to add, where row
                // 1 is XAGUSD, and grid 1 lists the destination's mapped symbols.
                Grid(symbols, 0).FocusedRowHandle = 1;
                Press(symbols, "添加 →");
                Assert.Equal("XAGUSD", service.SelectRonaTargetdestSymbolByTargetDest("DEST3")[0].SymbolShortName);
                Grid(symbols, 1).FocusedRowHandle = 0;
                Press(symbols, "← 移除");
                Assert.Empty(service.SelectRonaTargetdestSymbolByTargetDest("DEST3"));

                Open(properties);
                // Deleting the destination also removes its venue, as the venue lookup below
                // shows.
                TestHost.Answering(DialogResult.Yes, () => Press(properties, "删除"));
                Assert.Null(service.CheckRonaTargetdestVenue("VENUE_A", "DEST3"));
                Assert.Null(service.SelectRonaTargetDestinationByShortName("DEST3"));
            }
        }

        [Fact]
        public void Customers_get_target_destination_accounts_added_edited_and_deleted()
        {
            TargetdestAccountDefinitionGUI gui = TestHost.Get<TargetdestAccountDefinitionGUI>("TargetdestAccountDefinitionGUI");
            using (TestHost.Show(gui))
            {
                ITargetdestAccountDefinitionBLLService service = gui.ITargetdestAccountDefinitionBLLService;
                Control customer = Open(gui.PropertiesUI[0]);
                Press(customer, "新增");
                Type(customer, "客户短名", "CUST2");
                Press(customer, "保存");

                Control accounts = Open(gui.PropertiesUI[1]);
                Type(accounts, "账户", "ACC002");
                Type(accounts, "交易目标", "DEST1");
                Press(accounts, "新增");
                Type(accounts, "账户", "ACC002");
                Type(accounts, "交易目标", "DEST1");
                // The same account and destination for the same customer is refused as already
                // existing.
                Assert.Contains(TestHost.Answering(DialogResult.OK, () => Press(accounts, "新增")), s => s.Contains("已存在"));
                Type(accounts, "交易目标", "DEST2");
                Press(accounts, "修改");
                Assert.Equal("DEST2", service.SelectRonaTargetdestAccoutByCustomer("CUST2")[0].TargetdestShortName);
                // The first row is focused so that the delete has a row to act on.
                Grid(accounts, 0).FocusedRowHandle = 0;
                TestHost.Answering(DialogResult.Yes, () => Press(accounts, "删除"));
                Assert.Empty(service.SelectRonaTargetdestAccoutByCustomer("CUST2"));
            }
        }

        /// <summary>Clicks the tab page that holds the page, as a user picks it; returns the page.</summary>
        static Control Open(object page)
        {
            // Walks up from the page to its enclosing XtraTabPage; the page must sit inside one,
            // or the walk reaches a null parent and throws.
            Control tabPage = (Control)page;
            while (!(tabPage is XtraTabPage)) tabPage = tabPage.Parent;
            ((XtraTabControl)tabPage.Parent).SelectedTabPage = (XtraTabPage)tabPage;
            // Pumps the message loop so the screen's handlers for the tab change run before the
            // caller touches the page.
            Application.DoEvents();
            return (Control)page;
        }

        /// <summary>Types into the box beside the caption.</summary>
        static void Type(Control page, string caption, string text)
        {
            // Controls.Find matches on the control's Name, so the editor's Name must equal the
            // caption string, and exactly one BaseEdit may carry it, or Single throws.
            page.Controls.Find(caption, true).OfType<BaseEdit>().Single().Text = text;
        }

        static void Press(Control page, string caption)
        {
            // Exactly one button on the page may show this text, or Single throws.
            All(page).OfType<SimpleButton>().Single(b => b.Text == caption).PerformClick();
        }

        static GridView Grid(Control page, int index)
        {
            // The index counts grids in the order All yields them, and ElementAt throws if there
            // are fewer.
            return (GridView)All(page).OfType<GridControl>().ElementAt(index).MainView;
        }

        static IEnumerable<Control> All(Control c)
        {
            // This is a pre-order depth-first walk: each control is yielded before its
            // descendants, which sets the order Grid counts in.
            foreach (Control k in c.Controls)
            {
                yield return k;
                foreach (Control d in All(k)) yield return d;
            }
        }
    }
}
