using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Ats.DAL.Interface.Order;
using Ats.Model.Order;
using Brivalin.Common.Core;
using Brivalin.YG.Common.ComControl.AccountSelect;
using Brivalin.YG.Plugin.Settlement.UI;
using DevExpress.XtraEditors;

namespace Brivalin.Tests.Settlement002
{
    /// <summary>What a user does on 002's screens: find a control by name, pick an account, save a posting with an approver.</summary>
    static class Ui
    {
        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        public static void Until(Func<bool> done, int ms = 60000)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < ms) { Application.DoEvents(); Thread.Sleep(20); }
        }

        /// <summary>Picks the account in the screen's account picker, as if typed there.</summary>
        public static void PickAccount(Control screen, string account)
        {
            var condition = new Ats.Foundation.Condition.Condition { TableName = "YmAccount" };
            condition.AndCondition("Account", account);
            Pick(screen, SpringHelper.GetObject<IYmAccountDALServer>("IYmAccountDALServer").Select(condition).Body.Single());
        }

        public static void Pick(Control screen, YmAccount account)
        {
            All(screen).OfType<AccountUI>().First().setAccount(account);
        }

        static IEnumerable<Control> All(Control c)
        {
            foreach (Control k in c.Controls) { yield return k; foreach (Control d in All(k)) yield return d; }
        }

        /// <summary>
        /// Fills the posting form (fee type by display name, deposit or withdraw, amount, memo) and clicks Save; the review
        /// dialog gets the approver and password, every other box is answered OK. Returns the texts of the boxes shown.
        /// </summary>
        public static List<string> Post(Control screen, string feeType, bool deposit, string amount, string memo, string approver, string password)
        {
            var log = new StringWriter();
            TextWriter console = Console.Out;
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            var answered = new HashSet<Form>();
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    var review = f as ToReviewUI;
                    if (review == null)
                    {
                        // a box may belong to a worker thread: it is answered on its own thread
                        if (answered.Add(f)) f.BeginInvoke(new Action(() => f.DialogResult = DialogResult.OK));
                        continue;
                    }
                    Find<TextEdit>(review, "txtUserName").Text = approver;
                    Find<TextEdit>(review, "txtPassword").Text = password;
                    Find<SimpleButton>(review, "btnOK").PerformClick();
                }
            };
            Console.SetOut(log);
            timer.Start();
            try
            {
                Find<ComboBoxEdit>(screen, "cbfeeType").EditValue = feeType;
                Find<CheckEdit>(screen, deposit ? "ckDeposit" : "ckWithdraw").Checked = true;
                Find<TextEdit>(screen, "txtFeeAmount").Text = amount;
                Find<MemoEdit>(screen, "moMemo").Text = memo;
                int shown = Boxes(log).Count;
                Find<SimpleButton>(screen, "btnSave").PerformClick();
                Until(() => Boxes(log).Count > shown);
                Until(() => answered.Count >= Boxes(log).Count && !Application.OpenForms.Cast<Form>().Any(f => f.Modal));
            }
            finally
            {
                timer.Dispose();
                Console.SetOut(console);
            }
            return Boxes(log);
        }

        static List<string> Boxes(StringWriter log)
        {
            return log.ToString().Split('\n').Where(l => l.Contains(" INFO MsgBox ")).Select(l => l.Trim()).ToList();
        }
    }
}
