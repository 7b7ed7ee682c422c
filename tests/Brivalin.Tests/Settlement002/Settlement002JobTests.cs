/*
 * Drives the posting-adjustment, posting-history and settlement-process screens. Postings are made
 * either through the screen, with the Ui helpers, or straight through the posting service by Post,
 * which serializes the message and passes it through getLoginInfo first. Balances are read from
 * the account-balance table, and task states come from the settlement grid. The numbers rest on
 * the seeded balances, 20000 for C8001 and 500000 for M8001.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ats.Model.Settlement;
using Brivalin.Common.Core;
using Brivalin.YG.Plugin.Settlement.model;
using Brivalin.YG.Plugin.Settlement.PostingAdj;
using Brivalin.YG.Plugin.Settlement.SettlementTool;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Xunit;

namespace Brivalin.Tests.Settlement002
{
    /// <summary>002's three screens, created and shown as the shell does.</summary>
    public class Settlement002JobTests
    {
        [Fact]
        public void An_approved_posting_is_saved_and_moves_the_balance()
        {
            PostingAdjUI ui = TestHost.Get<PostingAdjUI>("PostingAdjUI");
            using (TestHost.Show(ui))
            {
                Ui.PickAccount(ui, "C8001");
                // The false posting takes 500 off C8001, giving 20000 − 500 = 19500. The true
                // posting adds 1200.5 to M8001, giving 501200.5.
                Assert.Contains(Ui.Post(ui, "出入金", false, "500", "withdraw to card", "checker", "Check123"), s => s.EndsWith("保存成功。"));
                Ui.PickAccount(ui, "M8001");
                Assert.Contains(Ui.Post(ui, "手续费", true, "1200.5", "fee refund", "checker", "Check123"), s => s.EndsWith("保存成功。"));
                Assert.Equal(19500m, Balance("C8001"));
                Assert.Equal(501200.5m, Balance("M8001"));
            }
        }

        [Fact]
        public void A_posting_with_the_account_type_and_currency_chosen_is_saved()
        {
            PostingAdjUI ui = TestHost.Get<PostingAdjUI>("PostingAdjUI");
            using (TestHost.Show(ui))
            {
                Ui.PickAccount(ui, "C8001");
                // The account type is set by value. The currency is set by its position in the
                // list, and IndexOf returns -1 if USD were missing, which the next assertion would
                // catch.
                Ui.Find<ComboBoxEdit>(ui, "comboBoxEdit2").EditValue = "结算账户";
                ComboBoxEdit currency = Ui.Find<ComboBoxEdit>(ui, "comboBoxEdit1");
                currency.SelectedIndex = currency.Properties.Items.IndexOf("USD");
                Assert.Equal("USD", currency.Text);
                // An increase of 300 on the seeded 20000 gives 20300.
                Assert.Contains(Ui.Post(ui, "结算资金调整", true, "300", "", "checker", "Check123"), s => s.EndsWith("保存成功。"));
                Assert.Equal(20300m, Balance("C8001"));
            }
        }

        [Fact]
        public void History_lists_the_postings_with_names_a_page_at_a_time()
        {
            PostingAdjHistoryUI ui = TestHost.Get<PostingAdjHistoryUI>("PostingAdjHistoryUI");
            // The page size is checked first because the counts below assume 50 rows per page.
            Assert.Equal(50, ui.PageSize);
            IYmStlPostingBLLService service = ui.iYmStlPostingBLLService;
            // Fifty-two postings, each of amount i: the even ones go to C8001 and the odd ones to
            // C8002.
            for (int i = 1; i <= 52; i++) Post(service, i % 2 == 0 ? "C8001" : "C8002", "D", "D", i);
            using (TestHost.Show(ui))
            {
                var grid = Ui.Find<GridControl>(ui, "gridControl1");
                Ui.Find<SimpleButton>(ui, "btnselect").PerformClick();
                // Waits for a non-empty result and for the query button to be enabled again,
                // meaning the query has finished.
                Ui.Until(() => grid.DataSource is List<PostingMnu> l && l.Count > 0 && Ui.Find<SimpleButton>(ui, "btnselect").Enabled);
                var rows = (List<PostingMnu>)grid.DataSource;
                // The first page holds 50 of the 52 postings and page 2 holds the remaining 2. The
                // grid shows each account's name and the fee type's name instead of its code.
                Assert.Equal(50, rows.Count);
                Assert.Equal("李娜", rows.First(r => r.Account == "C8002").Name);
                Assert.Equal("出入金", rows[0].FeeType);
                Assert.Equal(52, service.selectCount("", "", "", ""));
                Assert.Equal(2, service.selectPage(50, 2, "", "", "", "").Count);
            }
        }

        [Fact]
        public void Settlement_runs_its_tasks_and_a_failed_task_is_retried()
        {
            SettlementProcessUI ui = TestHost.Get<SettlementProcessUI>("SettlementProcessUI");
            IYmStlTaskControlBLLService service = ui.iYmStlTaskControlBLLService;
            // A withdrawal of 30000 from C8001, more than the 20000 the other tests read as its
            // balance. The run is then expected to stop with task 2 failed.
            Post(SpringHelper.GetObject<IYmStlPostingBLLService>("IYmStlPostingBLLService"), "C8001", "D", "W", 30000);
            using (TestHost.Show(ui))
            {
                MemoEdit log = Ui.Find<MemoEdit>(ui, "memoEdit1");
                Ui.Find<SimpleButton>(ui, "btnBegin").PerformClick();
                Ui.Until(() => log.Text.Contains("任务失败"));
                Assert.Equal("失败", Status(ui, 2));
                // A 15000 deposit makes the net 20000 − 30000 + 15000 = 5000. Operation with flag
                // 1 on task 2 then gets reply 0000, and the rest of the run completes.
                Post(SpringHelper.GetObject<IYmStlPostingBLLService>("IYmStlPostingBLLService"), "C8001", "D", "D", 15000);
                Assert.Equal("0000", service.Operation(new StlTask { flag = 1, taskSeq = 2 }).code);
                Ui.Until(() => log.Text.Contains("结算成功"));
                Assert.Equal(new[] { "成功", "成功", "成功" }, new[] { Status(ui, 1), Status(ui, 2), Status(ui, 3) });
                Assert.True(Ui.Find<SimpleButton>(ui, "btnBegin").Enabled);
                // SelectMax returns the latest batch, which is marked S once every task has
                // succeeded.
                Assert.Equal("S", service.SelectMax().Single().StlBatchStatus);
            }
        }

        [Fact]
        public void A_run_settles_the_trade_date_shown_and_moves_to_the_next()
        {
            SettlementProcessUI ui = TestHost.Get<SettlementProcessUI>("SettlementProcessUI");
            IYmStlTaskControlBLLService service = ui.iYmStlTaskControlBLLService;
            using (TestHost.Show(ui))
            {
                // The date shown before the run is the one settled. Afterwards the batch carries
                // 20240102 and the service's current date has moved to 20240103.
                Assert.Equal("2024/01/02", Ui.Find<LabelControl>(ui, "llTradingDate").Text);
                Ui.Find<SimpleButton>(ui, "btnBegin").PerformClick();
                Ui.Until(() => Ui.Find<MemoEdit>(ui, "memoEdit1").Text.Contains("结算成功"));
                Assert.Equal("20240102", service.SelectMax().Single().TradeDate);
                Assert.Equal("20240103", service.Get().TradeDate);
            }
        }

        internal static posting Post(IYmStlPostingBLLService service, string account, string feeType, string action, decimal amount, string approver = "checker", string password = "Check123")
        {
            // Bank, operator, trade date and an empty memo are fixed. The approver's password
            // travels in Extra beside the posting data.
            var p = new posting { Data = new Data { Account = account, FeeType = feeType, FeeAction = action, FeeAmount = amount, Bank = "H", ApprovedBy = approver, OperatedBy = "admin", TradeDate = "20240102", Comments = "" }, Extra = new Extra { Password = password } };
            return service.ModifyPosting(Brivalin.Common.Encrypt.EncryptHelper.getLoginInfo(Ats.Foundation.Message.MsgHelper.Serializer(p)));
        }

        internal static decimal Balance(string account)
        {
            var condition = new Ats.Foundation.Condition.Condition { TableName = "YgAccountbalance" };
            condition.AndCondition("Account", account);
            // Single throws unless the account has exactly one balance row.
            return SpringHelper.GetObject<Ats.DAL.Interface.YG.IYgAccountbalanceDALServer>("IYgAccountbalanceDALServer").Select(condition).Body.Single().Total;
        }

        static string Status(SettlementProcessUI ui, decimal seq)
        {
            // Single throws unless exactly one grid row has this task sequence.
            return ((List<SettlementProcess>)Ui.Find<GridControl>(ui, "gridControl1").DataSource).Single(t => t.TaskSeq == seq).TaskStatus;
        }
    }
}
