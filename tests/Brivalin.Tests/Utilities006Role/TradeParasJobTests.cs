/*
 * Checks that the organisation trade-parameter screen, once shown and set to one organisation,
 * fills its symbol-group page with only that organisation's rows and passes the short name to its
 * deal-limit page. Rows for two organisations on the same location are stored first, so the grid
 * assertion shows the screen filters by organisation and does not just list the table.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ats.Model.YG;
using Ats.Server;
using Brivalin.Plugin.Quariro.Utilities.Organization.TradeParasSet;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.YG.Common.TradeParas.DealLimit;
using Brivalin.YG.Common.TradeParas.SymbolGroup;
using Xunit;

namespace Brivalin.Tests.Utilities006Role
{
    /// <summary>006's trade-parameter screen, created and shown as the shell does, set to an organisation as its host does.</summary>
    public class TradeParasJobTests
    {
        [Fact]
        public void The_pages_show_the_rows_of_the_organisation_set()
        {
            var ui = TestHost.Get<GroupTradeParasSetUI>("GroupTradeParasSetUI");
            // The CCBSH row is stored so the set call has a row it must leave out.
            Store.Instance.Insert("YgAtsgroupSymbolgroup", new YgAtsgroupSymbolgroup { AtsgroupShortname = "BOCSH", Location = "SH", SymbolGroupId = "1" });
            Store.Instance.Insert("YgAtsgroupSymbolgroup", new YgAtsgroupSymbolgroup { AtsgroupShortname = "CCBSH", Location = "SH", SymbolGroupId = "2" });
            using (TestHost.Show(ui))
            {
                // Called inside the shown host and after both rows are stored, so the pages it
                // sets up read the store as it is now.
                ui.invokeSetMethod("BOCSH", "SH", OrganizationEnum.机构, new Hashtable(), "P");
                var page = All<SymbolGroupSetUI>(ui).Single();
                var shown = (IList<YgAtsgroupSymbolgroup>)All<DataGridView>(page).Single().DataSource;
                // Only "1" appears, because the row with group "2" belongs to CCBSH.
                Assert.Equal(new[] { "1" }, shown.Select(r => r.SymbolGroupId));
                Assert.True(page.getFlagSave());
                Assert.Equal("BOCSH", All<TransactionLimitUI>(ui).Single().ShortName);
            }
        }

        /// <summary>
        /// Walks the control tree depth first and yields each match before its own descendants, so
        /// pages nested inside containers are still found.
        /// </summary>
        static IEnumerable<T> All<T>(Control c) where T : Control
        {
            foreach (Control k in c.Controls) { if (k is T) yield return (T)k; foreach (var d in All<T>(k)) yield return d; }
        }
    }
}
