using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ats.Model.DX;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using Brivalin.Plugin.Imp;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    /// <summary>
    /// 定价工具: the product tree (the asset types of the service, each group a folder; a type named as a group holds that
    /// group's types; the saved combinations under "Custom Combine") and the pricing sheet (DealUI) of the product picked.
    /// A sheet sent to the combined sheet opens there; a saved combination refreshes the tree; Send to Ticket opens the
    /// priced sheet as an option RFQ in the ticket window.
    /// </summary>
    public class FxoPricingToolUI : IPluginDevImpl
    {
        private const string customCombine = "Custom Combine";
        private TreeView tvProduct = new TreeView();
        private Panel pnlDeal = new Panel();
        private TreeNode customNode;
        private SplitContainer split = new SplitContainer();
        private Button btnSendToTicket = new Button();

        public IFxoPricingToolBLLService IFxoPricingToolBLLService { get; set; }

        /// <summary>Bank 或 Client.</summary>
        public string CustomerType { get; set; }

        /// <summary>The product opened when the tool opens (its type name in the tree), or none.</summary>
        public string OptionType { get; set; }

        public FxoPricingToolUI()
        {
            split.Dock = DockStyle.Fill;
            split.FixedPanel = FixedPanel.Panel1;
            tvProduct.Dock = DockStyle.Fill;
            tvProduct.HideSelection = false;
            pnlDeal.Dock = DockStyle.Fill;
            btnSendToTicket.Name = "btnSendToTicket";
            btnSendToTicket.Text = "询价 (Send to Ticket)";
            btnSendToTicket.Dock = DockStyle.Bottom;
            btnSendToTicket.Click += btnSendToTicket_Click;
            split.Panel1.Controls.Add(tvProduct);
            split.Panel1.Controls.Add(btnSendToTicket);
            split.Panel2.Controls.Add(pnlDeal);
            Controls.Add(split);
            tvProduct.AfterSelect += tvProduct_AfterSelect;
            Load += FxoPricingToolUI_Load;
        }

        private void FxoPricingToolUI_Load(object sender, EventArgs e)
        {
            split.SplitterDistance = 200;
            foreach (AssetType at in IFxoPricingToolBLLService.selectAssetType())
            {
                TreeNode group = Find(tvProduct.Nodes, at.FxoGroupShortname);
                if (group == null) group = tvProduct.Nodes.Add(at.FxoGroupShortname);
                group.Nodes.Add(new TreeNode(at.FxoTypeShortname) { Tag = at });
            }
            customNode = tvProduct.Nodes.Add(customCombine);
            LoadCombinations();
            tvProduct.ExpandAll();
            TreeNode start = string.IsNullOrEmpty(OptionType) ? null : Find(tvProduct.Nodes, OptionType);
            if (start != null) tvProduct.SelectedNode = start;
        }

        /// <summary>The combinations the combined sheet saved (module configs of this tool).</summary>
        private void LoadCombinations()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(LoadCombinations));
                return;
            }
            customNode.Nodes.Clear();
            foreach (DxModuleconfig m in IFxoPricingToolBLLService.selectModuleconfig(null).Where(m => m.Pluginid == "FxoPricingTool"))
                customNode.Nodes.Add(new TreeNode(m.Key) { Tag = new AssetType { FxoGroupShortname = customCombine, FxoTypeShortname = m.Key } });
            customNode.Expand();
        }

        private static TreeNode Find(TreeNodeCollection nodes, string text)
        {
            foreach (TreeNode n in nodes)
            {
                if (n.Text == text) return n;
                TreeNode c = Find(n.Nodes, text);
                if (c != null) return c;
            }
            return null;
        }

        private void tvProduct_AfterSelect(object sender, TreeViewEventArgs e)
        {
            AssetType at = e.Node.Tag as AssetType;
            // a type that is also a group is a folder
            if (at == null || e.Node.Nodes.Count > 0) return;
            ShowDeal(at, at.FxoTypeShortname, null);
        }

        /// <summary>The priced sheet shown goes out as an option RFQ ticket (its strategy name and quote table).</summary>
        private void btnSendToTicket_Click(object sender, EventArgs e)
        {
            DealUI deal = pnlDeal.Controls.OfType<DealUI>().FirstOrDefault();
            if (deal == null || deal.getDataTable == null) return;
            IFxoPricingToolBLLService.SendFxoPriceData(new Brivalin.DX.Common.Option.FxOptionPriceData { AssetType = deal.OptionType, DT = deal.getDataTable });
        }

        private void ShowDeal(AssetType assetType, string optionType, CombinedPo combinedPo)
        {
            DealUI deal = new DealUI();
            deal.AssetType = assetType;
            deal.OptionType = optionType;
            deal.CustomerType = CustomerType;
            deal.CombinedPo = combinedPo;
            deal.iFxoPricingToolBLLService = IFxoPricingToolBLLService;
            deal.Dock = DockStyle.Fill;
            deal.ModuleKey += LoadCombinations;
            deal.ToCombinedValue += o => ShowDeal(new AssetType { FxoGroupShortname = "FxOption", FxoTypeShortname = "Combined" }, "Combined", o as CombinedPo);
            List<Control> old = pnlDeal.Controls.Cast<Control>().ToList();
            pnlDeal.Controls.Clear();
            foreach (Control c in old) c.Dispose();
            pnlDeal.Controls.Add(deal);
        }
    }
}
