using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brivalin.Plugin.Quariro.Utilities.Organization;
using Brivalin.Plugin.Quariro.Utilities.Organization.GroupProperties;
using Brivalin.Plugin.Quariro.Utilities.Organization.UserProperties;
using Brivalin.YG.Common.TradeParas.SymbolGroup;
using Xunit;

namespace Brivalin.Tests.Org006Host
{
    /// <summary>006's organisation screen: the location/group/user tree and the panels its nodes show.</summary>
    public class OrganizationUITests
    {
        static IEnumerable<T> Find<T>(Control root) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T) yield return (T)c;
                foreach (T t in Find<T>(c)) yield return t;
            }
        }

        static TreeNode Node(TreeNodeCollection nodes, string shortName)
        {
            return nodes.Cast<TreeNode>().Single(n => n.Text.Split(' ')[0] == shortName);
        }

        [Fact]
        public void Selecting_a_group_and_a_user_shows_their_panels_filled_from_the_stored_rows()
        {
            OrganizationUI screen = TestHost.Get<OrganizationUI>("OrganizationUI");
            using (Form form = TestHost.Show(screen))
            {
                TreeView tree = Find<TreeView>(screen).First();
                TreeNode sh = Node(tree.Nodes, "SH");
                TreeNode shbr = Node(sh.Nodes, "SHBR");
                Assert.Equal("dealer3", Node(Node(shbr.Nodes, "BOCSH").Nodes, "dealer3").Text.Split(' ')[0]);

                tree.SelectedNode = shbr;
                Assert.Equal("上海分行", Find<NormalGroupPropertiesGUI>(screen).Single().GroupBO.NAME);
                Assert.Equal("G_FX", Find<TradingPricingSetupGUI>(screen).Single().Parameters.Single(p => p.Parameterskey == "RATEPANEL").Parametersvalue);
                Assert.Equal("SHBR", Find<SymbolGroupSetUI>(screen).Single().ShortName);

                tree.SelectedNode = Node(sh.Nodes, "admin");
                Assert.Equal("系统管理员", Find<UserPropertiesGUI>(screen).Single().ATSUserBo.NAME);
                TreeView children = Find<TreeView>(Find<ChildrenForm>(screen).Single()).Single();
                Assert.Equal("trader1", Node(Node(children.Nodes, "admin").Nodes, "trader1").Text);
            }
        }
    }
}
