/*
 * Opens the FX option pricing tool in combined mode and presses Publish on its sheet, which shows
 * the product dialog modally and blocks until it closes. While it is open, a timer on the UI
 * thread plays the user: it saves without a name, then names the product and saves, answers the
 * confirmation box and cancels. The test then finds the new product in the tree, selects it, and
 * checks that a new sheet opens with the same call/put and strike legs and priced premiums.
 */
using System;
using System.IO;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI;
using Xunit;

namespace Brivalin.Tests.Tool003
{
    /// <summary>003's product template (NewProductUI and its client layout SaveasNewPro), opened by the combined sheet's Publish.</summary>
    public class ProductTemplate003Tests
    {
        /// <summary>
        /// Depth-first search that returns the first control of type T, or null if there is none.
        /// </summary>
        private static T Find<T>(Control c) where T : Control
        {
            foreach (Control x in c.Controls)
            {
                T found = x as T ?? Find<T>(x);
                if (found != null) return found;
            }
            return null;
        }

        private static string[] Legs(CombinedUI sheet, string row, string column)
        {
            DataRow r = sheet.dt.Rows.Cast<DataRow>().First(d => d["name"].ToString() == row);
            // Counts the columns whose names start with "Leg" and subtracts one. Four such columns
            // give three legs, read from column + "1" to column + "3".
            int legs = sheet.dt.Columns.Cast<DataColumn>().Count(c => c.ColumnName.StartsWith("Leg")) - 1;
            return Enumerable.Range(1, legs).Select(l => r[column + l].ToString()).ToArray();
        }

        [Fact]
        public void A_product_defined_from_the_combined_sheet_is_saved_under_its_name_and_reopens_from_the_tree_with_its_legs()
        {
            FxoPricingToolUI tool = TestHost.Get<FxoPricingToolUI>("FxoPricingToolUI");
            tool.OptionType = "Combined";
            using (TestHost.Show(tool))
            {
                CombinedUI sheet = Find<CombinedUI>(tool);
                string[] callPut = Legs(sheet, BasePricingUI.colCallPut, "NGridColumn"), strikeType = Legs(sheet, BasePricingUI.colStrike, "NGridColumn");
                // the user saves with no name (refused), names the product and saves, is told it is saved, closes
                System.Collections.Generic.List<Form> boxes = new System.Collections.Generic.List<Form>();
                int step = 0;
                // The timer's ticks run while Publish's modal dialog pumps messages, so the test
                // can act inside the dialog even though PerformClick has not returned.
                Timer user = new Timer { Interval = 50 };
                user.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        NewProductUI product = form as NewProductUI;
                        // a box shown from the save's pool thread is answered on its own thread, once
                        if (product == null) { if (!boxes.Contains(form)) { boxes.Add(form); form.BeginInvoke(new Action(() => form.DialogResult = DialogResult.OK)); } continue; }
                        Button save = (Button)product.Controls.Find("btSave", true)[0];
                        // Step 0 saves with no name. Step 1 fills txkey and saves. After that,
                        // once a box has been answered, Cancel closes the dialog and lets Publish
                        // return.
                        if (step == 0) { save.PerformClick(); step++; }
                        else if (step == 1) { product.Controls.Find("txkey", true)[0].Text = "My Seagull"; save.PerformClick(); step++; }
                        else if (boxes.Count > 0) ((Button)product.Controls.Find("btCancel", true)[0]).PerformClick();
                    }
                };
                StringWriter log = new StringWriter();
                TextWriter console = Console.Out;
                // Console output is captured so the info message can be checked. The finally block
                // restores it and stops the timer even if Publish throws.
                Console.SetOut(log);
                user.Start();
                try { sheet.Publish.PerformClick(); }
                finally { user.Dispose(); Console.SetOut(console); }
                // Exactly one box was answered during the whole exchange.
                Assert.Single(boxes);
                Assert.Contains("MsgBox [info] 保存成功。", log.ToString());

                TreeView tree = Find<TreeView>(tool);
                // The saved product is the only child of the tree's last top-level node.
                TreeNode saved = tree.Nodes.Cast<TreeNode>().Last().Nodes.Cast<TreeNode>().Single();
                Assert.Equal("My Seagull", saved.Text);
                tree.SelectedNode = saved;
                // Lets the tree's selection change be handled before the sheet is looked up again.
                Application.DoEvents();
                CombinedUI reopened = Find<CombinedUI>(tool);
                // A different sheet instance shows that the product was rebuilt from what was
                // saved.
                Assert.NotSame(sheet, reopened);
                Assert.Equal(callPut, Legs(reopened, BasePricingUI.colCallPut, "NGridColumn"));
                Assert.Equal(strikeType, Legs(reopened, BasePricingUI.colStrike, "NGridColumn"));
                // Every leg's premium is expected to parse with the invariant culture to a value
                // above zero.
                Assert.All(Legs(reopened, BasePricingUI.colPremium, "Leg"), p => Assert.True(double.Parse(p, CultureInfo.InvariantCulture) > 0, p));
            }
        }
    }
}
