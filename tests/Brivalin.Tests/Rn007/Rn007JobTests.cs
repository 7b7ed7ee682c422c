using System.Windows.Forms;
using Ats.Model.RN;
using Brivalin.RN.Plugin.DataManager.Symbol;
using Brivalin.RN.Plugin.DataManager.Symbol.TargetdestAccountDefinition;
using Xunit;

namespace Brivalin.Tests.Rn007
{
    /// <summary>007's three screens, created and shown as the shell does, driven through their tab pages.</summary>
    public class Rn007JobTests
    {
        [Fact]
        public void Symbols_are_listed_added_edited_and_deleted()
        {
            SymbolGUI gui = TestHost.Get<SymbolGUI>("SymbolGUI");
            using (TestHost.Show(gui))
            {
                SymbolPropertiesUI tab = (SymbolPropertiesUI)gui.PropertiesUI[0];
                Assert.Equal("XAUUSD", gui.SelectedPTabVo.ShortName);
                tab.New();
                tab.txtShortName.Text = "XPTUSD";
                tab.txtDescription.Text = "铂金";
                Assert.True(tab.Save());
                Assert.Equal("XPTUSD", gui.SelectedPTabVo.ShortName);
                tab.txtDescription.Text = "铂金/美元";
                Assert.True(tab.Save());
                Assert.Equal("铂金/美元", tab.ISymbolBLLService.SelectRonaSymbolByShortName("XPTUSD").Description);
                TestHost.Answering(DialogResult.Yes, () => Assert.True(tab.Delete()));
                Assert.Null(tab.ISymbolBLLService.SelectRonaSymbolByShortName("XPTUSD"));
                Assert.Equal("XAUUSD", gui.SelectedPTabVo.ShortName);
            }
        }

        [Fact]
        public void A_symbol_without_short_name_is_refused_with_a_message()
        {
            SymbolGUI gui = TestHost.Get<SymbolGUI>("SymbolGUI");
            using (TestHost.Show(gui))
            {
                SymbolPropertiesUI tab = (SymbolPropertiesUI)gui.PropertiesUI[0];
                tab.New();
                Assert.Contains(TestHost.Answering(DialogResult.OK, () => Assert.False(tab.Save())), s => s.Contains("短名不能为空"));
                Assert.Equal(3, tab.ISymbolBLLService.SelectRonaSymbol().Count);
            }
        }

        [Fact]
        public void Destinations_get_venues_and_symbols_added_edited_and_removed()
        {
            SymbolDefinitionGUI gui = TestHost.Get<SymbolDefinitionGUI>("SymbolDefinitionGUI");
            using (TestHost.Show(gui))
            {
                ISymbolBLLService service = gui.ISymbolBLLService;
                TargetDestPropertiesUI properties = (TargetDestPropertiesUI)gui.PropertiesUI[0];
                properties.New();
                properties.txtShortName.Text = "DEST3";
                Assert.True(properties.Save());
                Assert.Equal("DEST3", gui.SelectedPTabVo.ShortName);

                TargetdestVenueUI venues = (TargetdestVenueUI)gui.PropertiesUI[1];
                venues.PTabVo = gui.SelectedPTabVo;
                venues.ReloadData();
                venues.cboKey.Text = "VENUE_A";
                venues.txtDescription.Text = "A";
                Assert.True(venues.Add());
                Assert.Contains(TestHost.Answering(DialogResult.OK, () => Assert.False(venues.Add())), s => s.Contains("已存在"));
                venues.txtDescription.Text = "渠道A";
                Assert.True(venues.Modify());
                Assert.Equal("渠道A", service.CheckRonaTargetdestVenue("VENUE_A", "DEST3").Description);

                TargetdestSymbolUI symbols = (TargetdestSymbolUI)gui.PropertiesUI[5];
                symbols.PTabVo = gui.SelectedPTabVo;
                symbols.ReloadData();
                symbols.viewAll.FocusedRowHandle = 1;
                Assert.True(symbols.AddSymbol());
                Assert.Equal("XAGUSD", service.SelectRonaTargetdestSymbolByTargetDest("DEST3")[0].SymbolShortName);
                symbols.viewDest.FocusedRowHandle = 0;
                Assert.True(symbols.RemoveSymbol());
                Assert.Empty(service.SelectRonaTargetdestSymbolByTargetDest("DEST3"));

                TestHost.Answering(DialogResult.Yes, () => Assert.True(properties.Delete()));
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
                CustomerPropertiesUI customer = (CustomerPropertiesUI)gui.PropertiesUI[0];
                customer.New();
                customer.txtShortname.Text = "CUST2";
                Assert.True(customer.Save());

                CustomerAccoutUI accounts = (CustomerAccoutUI)gui.PropertiesUI[1];
                accounts.PTabVo = gui.SelectedPTabVo;
                accounts.ReloadData();
                accounts.txtAccout.Text = "ACC002";
                accounts.cboTargetdest.Text = "DEST1";
                Assert.True(accounts.Add());
                Assert.Contains(TestHost.Answering(DialogResult.OK, () => Assert.False(accounts.Add())), s => s.Contains("已存在"));
                accounts.cboTargetdest.Text = "DEST2";
                Assert.True(accounts.Modify());
                Assert.Equal("DEST2", service.SelectRonaTargetdestAccoutByCustomer("CUST2")[0].TargetdestShortName);
                accounts.view.FocusedRowHandle = 0;
                TestHost.Answering(DialogResult.Yes, () => Assert.True(accounts.Remove()));
                Assert.Empty(service.SelectRonaTargetdestAccoutByCustomer("CUST2"));
            }
        }
    }
}
