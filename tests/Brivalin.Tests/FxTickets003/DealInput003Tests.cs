/*
 * Drives the deal input form as a dealer would and checks what the server stores. Each test takes
 * `InputUI1` from `SpringHelper`, shows it and pumps the message loop. It then fires the form's
 * non-public click and choose handlers through reflection and reads private fields by name.
 * `TestHost.Answering` answers every message box raised during an action with a fixed
 * `DialogResult` and returns their texts, so an empty list means the action ran with no prompt.
 * Confirmed deals are looked up in the server store under the form's `dealId`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brivalin.Common.Core;
using Brivalin.Tests.FxProducts003;
using Brivalin.YG.Plugin.Trading.FX.Input;
using Xunit;

namespace Brivalin.Tests.FxTickets003
{
    /// <summary>003 deal input (手工录入): the dealer books a deal for a client account.</summary>
    public class DealInput003Tests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so plugins are loaded before every test and
        /// unloaded again in `Dispose`.
        /// </summary>
        private readonly IList<IReflectionPlugin> plugins = FxTicket003Tests.LoadPlugin();

        public void Dispose()
        {
            foreach (IReflectionPlugin plugin in plugins) plugin.UnLoad();
        }

        private static void Click(object button)
        {
            // `OnClick` is non-public, so it is found and invoked by reflection to raise the
            // button's `Click` as a user's click would. If no such method exists, `GetMethod`
            // returns null and `Invoke` throws.
            button.GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
        }

        private static void Choose(object accountUI, string account)
        {
            // Calls the account control's non-public `Choose` with the account code, the same path
            // a pick in its list takes.
            accountUI.GetType().GetMethod("Choose", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(accountUI, new object[] { account });
        }

        [Fact]
        public void Confirming_asks_for_a_client_first_and_a_client_account_opens_its_pairs()
        {
            InputUI1 form = SpringHelper.GetObject<InputUI1>("InputUI1");
            try
            {
                List<string> boxes = TestHost.Answering(DialogResult.OK, () =>
                {
                    form.Show();
                    FxTicket003Tests.Pump();
                    // No client has been chosen yet, so confirming must stop at the prompt
                    // asserted below.
                    Click(FxTicket003Tests.Field(form, "btn2"));
                });
                Assert.Contains(boxes, b => b.Contains("请选择对应客户"));

                object accountUI = FxTicket003Tests.Field(form, "accountUI");
                // Choosing a client account must raise no box and load that account's type and
                // pairs.
                boxes = TestHost.Answering(DialogResult.OK, () => Choose(accountUI, "M001I0100003"));
                Assert.Empty(boxes);
                Assert.Equal("N", FxTicket003Tests.Field(form, "accountType"));
                Assert.Equal("USD/CNY", FxTicket003Tests.Text(form, "comboBoxPair"));

                // an amount for the client at the market spot, confirmed: the deal goes out through BilateralMsgHandler
                Fwds entry = FxDeal003Tests.All(form).OfType<Fwds>().Single();
                ((Control)FxTicket003Tests.Field(entry, "inputAmount1")).Text = "100000";
                // Pumping lets the amount's change handlers run before the deal is confirmed.
                FxTicket003Tests.Pump();
                // `Yes` answers the confirmation question; any other box lands in the list and
                // fails the next assert.
                boxes = TestHost.Answering(DialogResult.Yes, () => Click(FxTicket003Tests.Field(form, "btn2")));
                // The joined box texts are the failure message, so an unexpected prompt shows up
                // in the test output.
                Assert.True(boxes.Count == 0, string.Join(" / ", boxes));
                Assert.StartsWith("Deal logged", FxTicket003Tests.Text(form, "lcMsg"));

                // the server deals it at once: stored for the client under the id the form shows
                Ats.Foundation.Condition.Condition byId = new Ats.Foundation.Condition.Condition { TableName = "YgPositiondetailView" };
                // `dealId` is the id the form shows; `Single` below also fails if the store holds
                // zero or several rows under it.
                byId.AndCondition("Execid", (string)FxTicket003Tests.Field(form, "dealId"), Ats.Foundation.Condition.ConditionOperator.Equal);
                Ats.Model.YG.YgPositiondetailView deal = Ats.Server.Store.Instance.Select<Ats.Model.YG.YgPositiondetailView>(byId).Single();
                Assert.Equal("M001I0100003", deal.Takerid);
                Assert.Equal("USD/CNY", deal.Symbol);
                Assert.Equal(100000m, deal.Lastqty.Value);
                Assert.Equal("36", deal.Execinst);
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void A_swap_booked_with_even_amounts_is_stored_with_the_near_amount_on_its_far_leg()
        {
            InputUI1 form = SpringHelper.GetObject<InputUI1>("InputUI1");
            try
            {
                form.Show();
                FxTicket003Tests.Pump();
                TestHost.Answering(DialogResult.OK, () => Choose(FxTicket003Tests.Field(form, "accountUI"), "M001I0100003"));
                DevExpress.XtraEditors.ComboBoxEdit type = (DevExpress.XtraEditors.ComboBoxEdit)FxTicket003Tests.Field(form, "comboBoxType");
                // `IndexOf` returns -1 if `FXSWAP` is missing, which leaves no type selected, and
                // the `Swaps` lookup then fails.
                type.SelectedIndex = type.Properties.Items.IndexOf("FXSWAP");
                FxTicket003Tests.Pump();

                // different far amounts first, then the even box: the far leg follows the near amount
                Swaps entry = FxDeal003Tests.All(form).OfType<Swaps>().Single();
                ((Control)FxTicket003Tests.Field(entry, "inputAmount1")).Text = "100000";
                FxTicket003Tests.Pump();
                ((Control)FxTicket003Tests.Field(entry, "inputAmount1Far")).Text = "300000";
                FxTicket003Tests.Pump();
                ((DevExpress.XtraEditors.CheckEdit)FxTicket003Tests.Field(entry, "checkEven")).Checked = true;
                FxTicket003Tests.Pump();
                // Checking the even box replaced the far amount of 300000 with the near amount of
                // 100000.
                Assert.Equal(100000m, decimal.Parse(FxTicket003Tests.Text(entry, "inputAmount1Far")));

                List<string> boxes = TestHost.Answering(DialogResult.Yes, () => Click(FxTicket003Tests.Field(form, "btn2")));
                Assert.True(boxes.Count == 0, string.Join(" / ", boxes));
                Ats.Foundation.Condition.Condition byId = new Ats.Foundation.Condition.Condition { TableName = "YgPositiondetailView" };
                byId.AndCondition("Execid", (string)FxTicket003Tests.Field(form, "dealId"), Ats.Foundation.Condition.ConditionOperator.Equal);
                Ats.Model.YG.YgPositiondetailView deal = Ats.Server.Store.Instance.Select<Ats.Model.YG.YgPositiondetailView>(byId).Single();
                Assert.Equal(100000m, deal.Lastqty.Value);
                Assert.Equal(100000m, deal.Farlastqty.Value);
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void An_ndf_fixing_date_cleared_by_hand_is_set_again_when_V_1_is_picked()
        {
            // no NDF pair in the starting rows: the NDF panel is built for the form's pair as picking NDF builds it
            InputUI1 form = SpringHelper.GetObject<InputUI1>("InputUI1");
            // A separate host window gives the hand-built NDF panel a handle so its events run.
            Form host = new Form();
            try
            {
                form.Show();
                FxTicket003Tests.Pump();
                TestHost.Answering(DialogResult.OK, () => Choose(FxTicket003Tests.Field(form, "accountUI"), "M001I0100003"));
                // The panel shares the form's currency and calendar services, `yt` and pair, as it
                // would inside the form.
                Ndfs entry = new Ndfs { IYGCurrency = form.IYGCurrency, ICalender = form.ICalender, Dock = DockStyle.Fill };
                entry.yt = form.yt;
                entry.pair = form.pair;
                host.Controls.Add(entry);
                host.Show();
                FxTicket003Tests.Pump();

                DevExpress.XtraEditors.ComboBoxEdit label = (DevExpress.XtraEditors.ComboBoxEdit)FxTicket003Tests.Field(entry, "comboBoxEdit3");
                ((Control)FxTicket003Tests.Field(entry, "mdtInputDateEx1")).Text = "";
                // The date box was emptied first, so a filled box here proves that picking the
                // `V-1` label sets the date again.
                label.SelectedIndex = label.Properties.Items.IndexOf("V-1");
                FxTicket003Tests.Pump();
                // The expected date is read from the panel's own `ValueFixingDateDic` entry for
                // `V-1`.
                Assert.Equal(((Dictionary<string, string>)FxTicket003Tests.Field(entry, "ValueFixingDateDic"))["V-1"], FxTicket003Tests.Text(entry, "mdtInputDateEx1"));
            }
            finally
            {
                // The host owns the NDF panel and is disposed before the form whose services the
                // panel uses.
                host.Dispose();
                form.Dispose();
            }
        }
    }
}
