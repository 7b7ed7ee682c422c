/*
 * Checks the limit-order monitor's cancel button end to end, with every plug-in loaded as the
 * shell loads them. An open limit order is seeded into the store. Its grid row is focused, and the
 * private button handler is invoked with the cancel button. The test then checks three things: the
 * server row, the screen's private list, and the order handler's event and order set. The plug-ins
 * are unloaded in a finally block, so a failed assertion does not leave them loaded for later
 * tests.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Ats.Foundation.Condition;
using Ats.Model.YG;
using Ats.Server;
using Brivalin.Common.Core;
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model;
using Brivalin.YG.Plugin.Trading.LimitDeal.LimitOrderMonitor;
using Brivalin.YG.Plugin.Trading.Order.Handler;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Xunit;

namespace Brivalin.Tests.Rfq003
{
    /// <summary>The limit-order monitor's cancel button, as the shell wires the screen and the order loop.</summary>
    public class LimitOrderCancel003Tests
    {
        [Fact]
        public void Cancel_on_an_open_limit_order_ends_it_at_the_server_and_on_the_monitor()
        {
            // Execinst "60" is the seeded value, which the cancel is expected to change to "40".
            TestHost.Start();
            // an open limit order of the admin's, as the server holds it
            Store.Instance.Insert("YgLimitorderView", new YgLimitorderView { Execid = "LO0009", Execinst = "60", Ordtype = "L", Symbol = "USD/CNY", Currency = "USD", Currency2 = "CNY", Side = "B", Lastqty = 20000, Orderprice = 7.09m, Tif = "GTC", Orderdate = "20240102", Ordertime = "11:30:00", Tradedate = "20240102", Tradetime = "11:30:00", Spotdate = "20240104", Takerid = "admin", Takeraccount = "admin01" });
            // Loading every IReflectionPlugin wires up the shell's objects, including the handler
            // and the screen's subscription to it.
            IList<IReflectionPlugin> plugins = SpringHelper.GetObjectsOfType<IReflectionPlugin>();
            foreach (IReflectionPlugin plugin in plugins) plugin.Load();
            LimitOrderMonitorGUI screen = SpringHelper.GetObject<LimitOrderMonitorGUI>("LimitOrderMonitorGUI");
            try
            {
                using (Form host = TestHost.Show(screen))
                {
                    // The screen's data and grid are private fields, read by name through
                    // reflection.
                    List<DalreTorFXDeal> list = (List<DalreTorFXDeal>)Field(screen, "list");
                    var view = (DevExpress.XtraGrid.Views.Grid.GridView)Field(screen, "gridView3");
                    // The list index is used as the row handle, which relies on the grid showing
                    // the list in its own order.
                    view.FocusedRowHandle = list.FindIndex(d => d.ExecID == "LO0009");
                    RepositoryItemButtonEdit buttons = (RepositoryItemButtonEdit)Field(screen, "repositoryItemButtonEdit1");
                    // The cancel button is one of the repository item's buttons, found by its
                    // caption.
                    EditorButton cancel = buttons.Buttons.Cast<EditorButton>().Single(b => b.Caption == "撤单");

                    // told after the screen's own listener (subscribed when the shell made it) has run
                    ILimitOrderMonitorHandler handler = SpringHelper.GetObject<ILimitOrderMonitorHandler>("ILimitOrderMonitorHandler");
                    bool told = false;
                    Action<DalreTorFXDeal> listen = d => { if (d.ExecID == "LO0009") told = true; };
                    handler.OnOrder += listen;
                    // The click handler is private, so it is invoked by reflection with the same
                    // sender and arguments a grid click passes. The confirmation box is answered
                    // OK.
                    TestHost.Answering(DialogResult.OK, () => screen.GetType().GetMethod("repositoryItemButtonEdit1_ButtonClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(screen, new object[] { buttons, new ButtonPressedEventArgs(cancel) }));

                    Condition byId = new Condition { TableName = "YgLimitorderView" };
                    byId.AndCondition("Execid", "LO0009", ConditionOperator.Equal);
                    // The server-side row is expected to carry the new Execinst straight after the
                    // click.
                    Assert.Equal("40", Store.Instance.Select<YgLimitorderView>(byId).Single().Execinst);
                    // The screen drops the row at once, before the handler's event arrives.
                    Assert.DoesNotContain((List<DalreTorFXDeal>)Field(screen, "list"), d => d.ExecID == "LO0009");
                    Stopwatch watch = Stopwatch.StartNew();
                    // The handler raises OnOrder asynchronously, so messages are pumped every 20
                    // ms for up to 10 seconds.
                    while (!told && watch.ElapsedMilliseconds < 10000) { Application.DoEvents(); Thread.Sleep(20); }
                    // The test listener is removed before asserting, so it does not stay attached
                    // to the shared handler.
                    handler.OnOrder -= listen;
                    Assert.True(told);
                    Assert.DoesNotContain(handler.GetAllOrders(), d => d.ExecID == "LO0009");
                    // Checked again after the event: the screen's own listener, which ran first,
                    // must not have put the order back.
                    Assert.DoesNotContain((List<DalreTorFXDeal>)Field(screen, "list"), d => d.ExecID == "LO0009");
                }
            }
            finally
            {
                foreach (IReflectionPlugin plugin in plugins) plugin.UnLoad();
            }
        }

        private static object Field(object o, string name)
        {
            // Reads a private instance field declared on the object's runtime type.
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }
    }
}
