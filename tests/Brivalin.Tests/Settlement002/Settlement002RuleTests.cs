/*
 * Checks the rules the 002 screens rest on. The posting screen offers fee types by the account's
 * role letter and shows the service's refusals with their reasons. It also refuses an oversized
 * amount or memo itself, and a refused posting leaves the balance at its seeded 20000. The review
 * service checks an approver by name and password, and ignoring a failed task ends the batch with
 * errors.
 */
using System.Collections.Generic;
using System.Linq;
using Ats.Model.Settlement;
using Brivalin.Common.Core;
using Brivalin.YG.Plugin.Settlement.PostingAdj;
using Brivalin.YG.Plugin.Settlement.SettlementTool;
using Brivalin.YG.Plugin.Settlement.UI;
using DevExpress.XtraEditors;
using Xunit;

namespace Brivalin.Tests.Settlement002
{
    /// <summary>The rules 002's jobs rest on: fee types by the account's role letter, reply codes to messages, the amount and memo checks, the approver check, ignoring a failed task.</summary>
    public class Settlement002RuleTests
    {
        /// <summary>
        /// Each role letter gives its own fee types in a fixed order. An unknown letter gives an
        /// empty list, which joins to an empty string.
        /// </summary>
        [Theory]
        [InlineData("E", "手续费,其他费用")]
        [InlineData("B", "手续费,出入金,其他费用")]
        [InlineData("S", "账户调整,出入金,其他费用,盈亏调整")]
        [InlineData("C", "账户调整,手续费,出入金,其他费用,盈亏调整")]
        [InlineData("X", "")]
        public void Fee_types_follow_the_accounts_role_letter(string role, string feeTypes)
        {
            PostingAdjUI ui = TestHost.Get<PostingAdjUI>("PostingAdjUI");
            using (TestHost.Show(ui))
            {
                // Picks an account built in place, so only PrentCN, the role letter, decides the
                // list.
                Ui.Pick(ui, new Ats.Model.Order.YmAccount { Account = "T1", AccountName = "T", PrentCN = role });
                Assert.Equal(feeTypes, string.Join(",", Ui.Find<ComboBoxEdit>(ui, "cbfeeType").Properties.Items.Cast<object>()));
            }
        }

        [Theory]
        [InlineData("admin", "admin", "500", "保存失败。失败原因：操作人员跟审批人员不能一样")]
        [InlineData("checker", "Check123", "", "保存失败。失败原因：出入金要素检查失败")]
        [InlineData("checker", "Check123", "10000000001", "输入的调整金额太大。")]
        public void A_refused_posting_shows_the_reason_and_changes_nothing(string approver, string password, string amount, string message)
        {
            PostingAdjUI ui = TestHost.Get<PostingAdjUI>("PostingAdjUI");
            using (TestHost.Show(ui))
            {
                Ui.PickAccount(ui, "C8001");
                Assert.Contains(Ui.Post(ui, "出入金", true, amount, "", approver, password), s => s.EndsWith(message));
                Assert.Equal(20000m, Settlement002JobTests.Balance("C8001"));
            }
        }

        [Fact]
        public void A_memo_over_280_characters_is_refused_before_sending()
        {
            PostingAdjUI ui = TestHost.Get<PostingAdjUI>("PostingAdjUI");
            using (TestHost.Show(ui))
            {
                Ui.PickAccount(ui, "C8001");
                // Two hundred eighty-one characters is one over the limit.
                Assert.Contains(Ui.Post(ui, "出入金", true, "100", new string('x', 281), "checker", "Check123"), s => s.EndsWith("输入字符长度超出限额。"));
                Assert.Equal(20000m, Settlement002JobTests.Balance("C8001"));
            }
        }

        [Fact]
        public void The_approver_needs_a_known_name_and_its_password()
        {
            IToReviewBLLService review = TestHost.Get<ToReviewUI>("ToReviewUI").IToReviewBLLService;
            // Result holds a boolean. The password is compared case-sensitively, and an unknown
            // name fails even with a correct password.
            Assert.Equal(true, review.CheckUser("checker", "Check123", "PostingAdjUI")["Result"]);
            Assert.Equal(false, review.CheckUser("checker", "check123", "PostingAdjUI")["Result"]);
            Assert.Equal(false, review.CheckUser("nobody", "Check123", "PostingAdjUI")["Result"]);
        }

        [Fact]
        public void An_ignored_task_ends_the_batch_with_errors()
        {
            SettlementProcessUI ui = TestHost.Get<SettlementProcessUI>("SettlementProcessUI");
            IYmStlTaskControlBLLService service = ui.iYmStlTaskControlBLLService;
            // A 9000 withdrawal from C8002, which the test expects to make task 2 fail.
            Settlement002JobTests.Post(SpringHelper.GetObject<IYmStlPostingBLLService>("IYmStlPostingBLLService"), "C8002", "D", "W", 9000);
            using (TestHost.Show(ui))
            {
                MemoEdit log = Ui.Find<MemoEdit>(ui, "memoEdit1");
                Ui.Find<SimpleButton>(ui, "btnBegin").PerformClick();
                Ui.Until(() => log.Text.Contains("任务失败"));
                // Flag 2 asks to ignore a task. Task 3 has not failed and is refused with 1004,
                // while the failed task 2 is accepted. The batch then ends with status E.
                Assert.Equal("1004", service.Operation(new StlTask { flag = 2, taskSeq = 3 }).code);
                Assert.Equal("0000", service.Operation(new StlTask { flag = 2, taskSeq = 2 }).code);
                Ui.Until(() => log.Text.Contains("结算成功，但有错误"));
                Assert.Equal("E", service.SelectMax().Single().StlBatchStatus);
            }
        }
    }
}
