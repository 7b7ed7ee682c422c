/*
 * This test checks that the message center lists a system message pushed by the server. The row is
 * first put in the store, then a "Sysmessage" message carrying it is published on the alert topic.
 * The test then pumps the UI until the grid's list starts with that message. Find and Until come
 * from Utilities006JobTests through the static import.
 */
using System.Collections.Generic;
using System.Linq;
using Ats.Pingo;
using Ats.Server;
using Brivalin.Plugin.Quariro.Utilities.MsgCenter;
using Brivalin.Quariro.Utils.Alert;
using Brivalin.Quariro.Utils.Alert.MsgTip2;
using DevExpress.XtraGrid;
using Xunit;
using static Brivalin.Tests.Utilities006.Utilities006JobTests;

namespace Brivalin.Tests.Utilities006
{
    /// <summary>006's message center, shown as the shell does, told of a message the server pushes.</summary>
    public class MsgCenterTests
    {
        [Fact]
        public void A_system_message_pushed_on_the_bus_is_listed_first()
        {
            MsgCenterGUI ui = TestHost.Get<MsgCenterGUI>("MsgCenterGUI");
            using (TestHost.Show(ui))
            {
                var row = new Dictionary<string, object> { { "sysmsgid", "2" }, { "msgcaption", "新年假期安排" }, { "msgpublisher", "admin" }, { "publishdate", "2026-12-12 10:00:00" } };
                // The message is stored before it is published, so the store and the pushed
                // payload hold the same row.
                Store.Instance.InsertRow("Sysmessage", row);
                PingoFeed.Publish(AlertHandler.Topic, PingoFeed.Message("Sysmessage", new[] { row }));
                GridControl grid = Find<GridControl>(ui, "gdMsg");
                // Until gives up silently after 20 seconds, so it is the assertion below that
                // fails if the message never reaches the top of the list.
                Until(() => grid.DataSource is List<SysMsgEntity> list && list.Count > 0 && list[0].SysmsgId == 2);
                Assert.Equal("新年假期安排", ((List<SysMsgEntity>)grid.DataSource)[0].Msgcaption);
            }
        }
    }
}
