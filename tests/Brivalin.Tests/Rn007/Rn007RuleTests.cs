/*
 * Exercises the symbol and target-destination-account services directly, without screens; each
 * test fetches its service from TestHost by name. The tests check that duplicate lookups match on
 * every key together and that a batch save replaces one destination's symbol set. They also check
 * that a batch delete removes exactly the rows it is given, and that updating or deleting one
 * mapping leaves other destinations alone. The data they rely on has ACC001 and VENUE_A on DEST1
 * for CUST1, and DEST1 mapped only to XAUUSD.
 */
using System.Collections.Generic;
using System.Linq;
using Ats.Model.RN;
using Brivalin.RN.Plugin.DataManager.Symbol;
using Brivalin.RN.Plugin.DataManager.Symbol.TargetdestAccountDefinition;
using Xunit;

namespace Brivalin.Tests.Rn007
{
    /// <summary>The rules of 007's services the screens rest on: duplicate checks per destination, the batch paths.</summary>
    public class Rn007RuleTests
    {
        [Fact]
        public void Duplicate_checks_match_short_name_and_destination_together()
        {
            ISymbolBLLService service = TestHost.Get<ISymbolBLLService>("ISymbolBLLService");
            Assert.NotNull(service.CheckRonaTargetdestVenue("VENUE_A", "DEST1"));
            // The same venue on another destination is not a duplicate, so both keys must match.
            Assert.Null(service.CheckRonaTargetdestVenue("VENUE_A", "DEST2"));
            Assert.NotNull(service.CheckRonaTargetdestAccout("ACC001", "DEST1"));
            Assert.Null(service.CheckRonaTargetdestAccout("ACC001", "DEST2"));
            // An empty destination matches nothing, even for a stored account.
            Assert.Null(service.CheckRonaTargetdestAccout("ACC001", ""));
        }

        [Fact]
        public void Save_batch_replaces_one_destinations_symbols_and_delete_batch_removes_given_rows()
        {
            ISymbolBLLService service = TestHost.Get<ISymbolBLLService>("ISymbolBLLService");
            List<RonaTargetdestSymbol> list = new List<RonaTargetdestSymbol>
            {
                new RonaTargetdestSymbol { SymbolShortName = "XAGUSD", TargetdestShortName = "DEST2" },
                new RonaTargetdestSymbol { SymbolShortName = "EURUSD", TargetdestShortName = "DEST2" },
            };
            // DEST2 gets exactly the two listed symbols, while DEST1 keeps its single mapping.
            Assert.True(service.SaveBatch_RonaTargetdestSymbol(list, "DEST2"));
            Assert.Equal(2, service.SelectRonaTargetdestSymbolByTargetDest("DEST2").Count);
            Assert.Single(service.SelectRonaTargetdestSymbolByTargetDest("DEST1"));

            // Saving one row for DEST2 replaces its set rather than adding to it, so only XAGUSD
            // remains.
            Assert.True(service.SaveBatch_RonaTargetdestSymbol(list.GetRange(0, 1), "DEST2"));
            Assert.Equal("XAGUSD", service.SelectRonaTargetdestSymbolByTargetDest("DEST2")[0].SymbolShortName);
            Assert.Single(service.SelectRonaTargetdestSymbolByTargetDest("DEST2"));

            // The rows passed are every mapping of XAUUSD; deleting them empties DEST1, whose only
            // symbol it was, and leaves DEST2's XAGUSD.
            Assert.True(service.DeleteBatchRonaTargetdestSymbol(service.SelectRonaTargetdestSymbolListByShortName("XAUUSD")));
            Assert.Empty(service.SelectRonaTargetdestSymbolByTargetDest("DEST1"));
            Assert.Single(service.SelectRonaTargetdestSymbolByTargetDest("DEST2"));
        }

        [Fact]
        public void One_destinations_symbol_mapping_is_updated_and_deleted_without_touching_the_others()
        {
            ISymbolBLLService service = TestHost.Get<ISymbolBLLService>("ISymbolBLLService");
            RonaTargetdestSymbol dest2 = new RonaTargetdestSymbol { SymbolShortName = "XAUUSD", TargetdestShortName = "DEST2" };
            Assert.True(service.Insert_RonaTargetdestSymbol(dest2));
            // Update and delete are keyed on both symbol and destination, so DEST1's XAUUSD row
            // stays single and unchanged.
            Assert.True(service.Update_RonaTargetdestSymbol(dest2));
            Assert.Equal("XAUUSD", service.SelectRonaTargetdestSymbolByTargetDest("DEST1").Single().SymbolShortName);
            Assert.Single(service.SelectRonaTargetdestSymbolByTargetDest("DEST2"));

            Assert.True(service.Delete_RonaTargetdestSymbol(dest2));
            Assert.Empty(service.SelectRonaTargetdestSymbolByTargetDest("DEST2"));
            Assert.Equal("XAUUSD", service.SelectRonaTargetdestSymbolByTargetDest("DEST1").Single().SymbolShortName);
        }

        [Fact]
        public void Account_lookups_need_all_three_keys_and_update_follows_account_and_customer()
        {
            ITargetdestAccountDefinitionBLLService service = TestHost.Get<ITargetdestAccountDefinitionBLLService>("ITargetdestAccountDefinitionBLLService");
            Assert.NotNull(service.SelectRonaTargetdestAccoutByParamPO("ACC001", "DEST1", "CUST1"));
            // An empty customer finds nothing, so all three keys must match.
            Assert.Null(service.SelectRonaTargetdestAccoutByParamPO("ACC001", "DEST1", ""));
            Assert.Empty(service.SelectRonaTargetdestAccoutByParams("ACC001", "DEST2", "CUST1"));

            // The update finds the row by account and customer and moves it to DEST2; the customer
            // still has one row, so it was changed in place, not added.
            Assert.True(service.Update_RonaTargetdestAccout(new RonaTargetdestAccout { Accout = "ACC001", CustomerShortname = "CUST1", TargetdestShortName = "DEST2" }));
            Assert.NotNull(service.SelectRonaTargetdestAccoutByParamPO("ACC001", "DEST2", "CUST1"));
            Assert.Single(service.SelectRonaTargetdestAccoutByCustomer("CUST1"));
        }
    }
}
