/*
 * Tests the add-scene and add-symbol dialogs on their own. Each test fills the dialog's controls,
 * presses OK, and reads back the values the dialog hands over. TestHost.Answering answers the
 * boxes, and its returned texts show which refusal fired.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brivalin.Quariro.Plugin.Blender.SetUp.Group.FeedProcess;
using DevExpress.XtraEditors;
using Xunit;

namespace Brivalin.Tests.Blender004
{
    /// <summary>The checks the scenario pages' add dialogs make before they hand back a scene or a pair.</summary>
    public class Blender004RuleTests
    {
        /// <summary>
        /// Searches all descendants by name and takes the first match. No match throws
        /// IndexOutOfRangeException.
        /// </summary>
        static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        [Fact]
        public void Add_scene_refuses_an_empty_or_taken_name_and_add_symbol_offers_only_new_pairs()
        {
            using (var scene = new AddScene { SceneExist = new List<string> { "AM" } })
            {
                scene.Show();
                Find<TextEdit>(scene, "txDescription").Text = "夜盘";
                // A description without a scene name is refused with the 场景不能为空 box.
                Assert.Contains(TestHost.Answering(DialogResult.OK, () => Find<SimpleButton>(scene, "btOk").PerformClick()), b => b.Contains("场景不能为空"));
                Find<TextEdit>(scene, "txScene").Text = "AM";
                // AM is already in SceneExist, so the 场景已存在 box appears.
                Assert.Contains(TestHost.Answering(DialogResult.OK, () => Find<SimpleButton>(scene, "btOk").PerformClick()), b => b.Contains("场景已存在"));
                // After both refusals ShortName is still unset.
                Assert.Null(scene.ShortName);
                Find<TextEdit>(scene, "txScene").Text = "NIGHT";
                Find<ComboBoxEdit>(scene, "cbType").SelectedIndex = 1;
                Find<SimpleButton>(scene, "btOk").PerformClick();
                // Type is the combo's selected index, 1.
                Assert.Equal(new object[] { "NIGHT", "夜盘", 1 }, new object[] { scene.ShortName, scene.Description, scene.Type });
            }
            using (var symbol = new AddSymbol { PairExist = new List<string> { "EUR/USD" } })
            {
                // EUR/USD is in PairExist, so only GBP/USD is offered.
                symbol.InitPair(new[] { "EUR/USD", "GBP/USD" });
                symbol.Show();
                var pairs = Find<ComboBoxEdit>(symbol, "cbSymbol");
                Assert.Equal(new[] { "GBP/USD" }, pairs.Properties.Items.Cast<object>().Select(i => i.ToString()));
                // OK with no pair chosen shows 请选择货币对.
                Assert.Contains(TestHost.Answering(DialogResult.OK, () => Find<SimpleButton>(symbol, "btOk").PerformClick()), b => b.Contains("请选择货币对"));
                pairs.SelectedIndex = 0;
                Find<SimpleButton>(symbol, "btOk").PerformClick();
                Assert.Equal("GBP/USD", symbol.ItemText);
            }
        }
    }
}
