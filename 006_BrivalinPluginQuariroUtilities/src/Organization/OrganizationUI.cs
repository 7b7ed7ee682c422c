/*
 * Plugin page that shows locations, their groups and their users as a tree, and edits the selected
 * node in tab pages. LoadTree rebuilds the whole tree from OrganizationDataSource, and every add,
 * delete or refresh calls it again, so selection and unsaved edits are lost. Node Tags carry the
 * state: a root holds its location short name as a string, and deeper nodes hold an ATSGroup or an
 * ATSUser. Selecting a node loads the matching property controls with that object and its
 * location, and Save writes back from those controls for the selected node.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Brivalin.Common;
using Brivalin.Plugin.Quariro.Utilities.Organization.GroupProperties;
using Brivalin.Plugin.Quariro.Utilities.Organization.NewFrame;
using Brivalin.Plugin.Quariro.Utilities.Organization.TradeParasSet;
using Brivalin.Plugin.Quariro.Utilities.Organization.UserProperties;
using Brivalin.Quariro.Utils.Public.Objects;
using DevExpress.XtraBars;
using DevExpress.XtraTab;

namespace Brivalin.Plugin.Quariro.Utilities.Organization
{
    /// <summary>
    /// 组织机构：机构 → 组 → 用户 树，选中节点时显示对应的属性页（组：组设置、交易组价格设置、交易参数；用户：用户设置、用户下级设置）
    /// </summary>
    public class OrganizationUI : Imp.IPluginDevImpl
    {
        /// <summary>
        /// One data source serves the tree load, the toolbar actions and the saves.
        /// </summary>
        private OrganizationDataSource dataSource = new OrganizationDataSource();

        private BarManager barManager1;
        private Bar bar1;
        private BarButtonItem btnNewLocation, btnNewGroup, btnNewUser, btnDelete, btnSave, btnRefresh;
        private SplitContainer splitContainer1;
        private TreeView tvOrganization;
        private XtraTabControl xtcProperties;
        private XtraTabPage xtpGroup, xtpPricing, xtpTradeParas, xtpUser, xtpChildren;

        /// <summary>
        /// The property controls are created once and reused for every selection. AfterSelect
        /// reloads them for the new node.
        /// </summary>
        private NormalGroupPropertiesGUI groupPropertiesGUI = new NormalGroupPropertiesGUI();
        private TradingPricingSetupGUI tradingPricingSetupGUI = new TradingPricingSetupGUI();
        private GroupTradeParasSetUI groupTradeParasSetUI = new GroupTradeParasSetUI();
        private UserPropertiesGUI userPropertiesGUI = new UserPropertiesGUI();
        private ChildrenForm childrenForm = new ChildrenForm();

        public OrganizationUI()
        {
            InitializeComponent();
            // The tree is filled in the constructor, so the data source is queried as soon as the
            // plugin is created.
            LoadTree();
        }

        public override void RefreshPlugin()
        {
            LoadTree();
        }

        /// <summary>机构为根；组按 PARENTSHORTNAME 挂在上级组下；用户挂在其 ATSGROUP_SHORTNAME 组下（无此组时挂在机构下）</summary>
        private void LoadTree()
        {
            // Groups are fetched once and filtered by location inside the loop.
            tvOrganization.Nodes.Clear();
            IList<ATSGroup> groups = dataSource.GetAllGroupByLocation();
            foreach (EdtJoinCom location in dataSource.LocationSelect())
            {
                TreeNode locationNode = tvOrganization.Nodes.Add(location.ShortName + " " + location.Name);
                locationNode.Tag = location.ShortName;
                // The map is rebuilt for each location, so the same group short name may appear
                // under different locations.
                Dictionary<string, TreeNode> groupNodes = new Dictionary<string, TreeNode>();
                foreach (ATSGroup group in groups)
                {
                    // Only the first group with a given short name is kept. Duplicates and groups
                    // without a SHORTNAME get no node.
                    if (group.LOCATION == location.ShortName && group.SHORTNAME != null && !groupNodes.ContainsKey(group.SHORTNAME))
                    {
                        groupNodes.Add(group.SHORTNAME, new TreeNode(group.SHORTNAME + " " + group.NAME) { Tag = group });
                    }
                }
                // Nodes are created first and linked in a second pass, so a child listed before
                // its parent still finds it. G2 with PARENTSHORTNAME G1 goes under G1, while G3
                // whose parent X is not in this location goes under the location node.
                foreach (TreeNode groupNode in groupNodes.Values)
                {
                    string parent = ((ATSGroup)groupNode.Tag).PARENTSHORTNAME;
                    (parent != null && groupNodes.ContainsKey(parent) ? groupNodes[parent] : locationNode).Nodes.Add(groupNode);
                }
                // Users are read per location with "N" as the second argument. A user whose group
                // has no node here hangs directly under the location.
                foreach (ATSUser user in dataSource.GetAllUserByLocation(location.ShortName, "N"))
                {
                    string group = user.ATSGROUP_SHORTNAME;
                    (group != null && groupNodes.ContainsKey(group) ? groupNodes[group] : locationNode).Nodes.Add(new TreeNode(user.SHORTNAME + " " + user.NAME) { Tag = user });
                }
            }
            tvOrganization.ExpandAll();
            // Nothing is selected after a rebuild, so all property pages are hidden.
            ShowPages(null);
        }

        /// <summary>
        /// Walks up to the root, whose Tag is the location short name; with no node selected the
        /// result is null.
        /// </summary>
        private string LocationOf(TreeNode node)
        {
            while (node != null && node.Parent != null) node = node.Parent;
            return node == null ? null : node.Tag as string;
        }

        private void ShowPages(object tag)
        {
            // Group pages show only for an ATSGroup tag and user pages only for an ATSUser tag; a
            // location root hides all five.
            xtpGroup.PageVisible = xtpPricing.PageVisible = xtpTradeParas.PageVisible = tag is ATSGroup;
            xtpUser.PageVisible = xtpChildren.PageVisible = tag is ATSUser;
            xtcProperties.SelectedTabPage = tag is ATSUser ? xtpUser : xtpGroup;
        }

        private void tvOrganization_AfterSelect(object sender, TreeViewEventArgs e)
        {
            string location = LocationOf(e.Node);
            ATSGroup group = e.Node.Tag as ATSGroup;
            ATSUser user = e.Node.Tag as ATSUser;
            if (group != null)
            {
                groupPropertiesGUI.Clear();
                groupPropertiesGUI.GroupID = group.SHORTNAME;
                groupPropertiesGUI.LocationStr = location;
                groupPropertiesGUI.InitData();
                tradingPricingSetupGUI.Location1 = location;
                tradingPricingSetupGUI.GroupName = group.SHORTNAME;
                tradingPricingSetupGUI.SetInstrumentGroup();
                // Every group control gets the group short name and the location before it loads.
                // The trade-parameter page is told client group or institution by comparing
                // GROUPTYPE with GROUPTYPE_CLIENT.
                groupTradeParasSetUI.invokeSetMethod(group.SHORTNAME, location,
                    group.GROUPTYPE == ATSGroup.GROUPTYPE_CLIENT ? OrganizationEnum.客户组 : OrganizationEnum.机构, null, group.GROUPTYPE);
            }
            else if (user != null)
            {
                userPropertiesGUI.Clear();
                userPropertiesGUI.Shortname = user.SHORTNAME;
                userPropertiesGUI.LocationStr = location;
                userPropertiesGUI.InitData();
                childrenForm.init(user.SHORTNAME);
            }
            // Pages switch only after loading, so the visible page already shows the new node's
            // data.
            ShowPages(e.Node.Tag);
        }

        private void btnNewLocation_ItemClick(object sender, ItemClickEventArgs e)
        {
            NewLcoation dialog = new NewLcoation();
            if (dialog.ShowDialog(this) != DialogResult.OK) return;
            // The typed short name fills the location's SHORTNAME, NAME and group link alike.
            string name = dialog.LocationShortName;
            // 每个机构有一个同名的 L 类组
            dataSource.AddLocation(new Location { SHORTNAME = name, NAME = name, ACTIVE = "1", ATSGROUP_SHORTNAME = name },
                new ATSGroup { SHORTNAME = name, NAME = name, GROUPTYPE = ATSGroup.GROUPTYPE_L, LOCATION = name });
            LoadTree();
        }

        /// <summary>新组挂在选中的组下（选中机构或用户时挂在机构下）</summary>
        private void btnNewGroup_ItemClick(object sender, ItemClickEventArgs e)
        {
            TreeNode node = tvOrganization.SelectedNode;
            // Needs a selected node; with none, LocationOf returns null and the button does
            // nothing.
            if (LocationOf(node) == null) return;
            NewBGroup dialog = new NewBGroup();
            dialog.BindGroupType(dataSource.GetAdbchoicesvalues("GROUPTYPE"), 0);
            if (dialog.ShowDialog(this) != DialogResult.OK) return;
            ATSGroup group = dialog.GroupBO;
            group.LOCATION = LocationOf(node);
            group.PARENTSHORTNAME = node.Tag is ATSGroup ? ((ATSGroup)node.Tag).SHORTNAME : null;
            dataSource.AddGroup(group);
            LoadTree();
        }

        /// <summary>新用户属于选中的组（选中机构或用户时不属于任何组）</summary>
        private void btnNewUser_ItemClick(object sender, ItemClickEventArgs e)
        {
            TreeNode node = tvOrganization.SelectedNode;
            if (LocationOf(node) == null) return;
            NewUser dialog = new NewUser();
            if (dialog.ShowDialog(this) != DialogResult.OK) return;
            ATSUser user = new ATSUser { SHORTNAME = dialog.UserShortName, LOCATION = LocationOf(node) };
            user.ATSGROUP_SHORTNAME = node.Tag is ATSGroup ? ((ATSGroup)node.Tag).SHORTNAME : null;
            // The admin record is added only when the user insert reports success and IsSysAdmin
            // was set in the dialog.
            if (dataSource.AddUser(user, user.LOCATION) && dialog.IsSysAdmin)
            {
                dataSource.AddAdminUser(user, user.LOCATION);
            }
            LoadTree();
        }

        private void btnDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            TreeNode node = tvOrganization.SelectedNode;
            // Nothing is deleted without a selected node and an OK from DeleteDialog.
            if (node == null || new DeleteDialog().ShowDialog(this) != DialogResult.OK) return;
            // A node whose Tag is neither a group nor a user is a location root, and its Tag is
            // the short-name string.
            if (node.Tag is ATSGroup) dataSource.DeleteGroup((ATSGroup)node.Tag);
            else if (node.Tag is ATSUser) dataSource.DeleteUser((ATSUser)node.Tag);
            else dataSource.DeleteLocation((string)node.Tag);
            LoadTree();
        }

        /// <summary>组：组设置 + 交易组价格设置（保留组的 filter）；用户：用户设置</summary>
        private void btnSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            TreeNode node = tvOrganization.SelectedNode;
            // A group is saved only when CheckValue passes and checkPricing returns false.
            // Otherwise the user branch is tried, which a group node fails, so nothing is saved.
            if (node != null && node.Tag is ATSGroup && groupPropertiesGUI.CheckValue() && !tradingPricingSetupGUI.checkPricing())
            {
                ATSGroup group = groupPropertiesGUI.GroupBO;
                // The group's stored filter is read and passed back so the update keeps it. On
                // success only the node text is refreshed, without a full reload.
                if (dataSource.UpdateGroup(group, dataSource.GetGroupFilter(group.LOCATION, group.SHORTNAME), tradingPricingSetupGUI.Parameters))
                    node.Text = group.SHORTNAME + " " + group.NAME;
            }
            else if (node != null && node.Tag is ATSUser && userPropertiesGUI.CheckValue())
            {
                ATSUser user = userPropertiesGUI.ATSUserBo;
                // Saves both the ATSUser and the YMUserBo taken from the user control.
                if (dataSource.UpdateUserNew(user, userPropertiesGUI.YMUserBo))
                    node.Text = user.SHORTNAME + " " + user.NAME;
            }
        }

        private void btnRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadTree();
        }

        private XtraTabPage NewPage(string text, Control content)
        {
            XtraTabPage page = new XtraTabPage(text);
            // The content fills the page, and each page joins the tab control as soon as it is
            // created.
            content.Dock = DockStyle.Fill;
            page.Controls.Add(content);
            xtcProperties.TabPages.Add(page);
            return page;
        }

        private BarButtonItem NewButton(string caption, ItemClickEventHandler click)
        {
            BarButtonItem item = new BarButtonItem { Caption = caption };
            item.ItemClick += click;
            // Registers the item with barManager1 and places it on bar1, so both must exist before
            // the first call.
            barManager1.Items.Add(item);
            bar1.AddItem(item);
            return item;
        }

        /// <summary>
        /// Pages are created through NewPage in the order group, pricing, trade parameters, user
        /// and children, which fixes their tab order.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new SplitContainer { Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel1 };
            this.tvOrganization = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
            this.tvOrganization.AfterSelect += new TreeViewEventHandler(this.tvOrganization_AfterSelect);
            this.xtcProperties = new XtraTabControl { Dock = DockStyle.Fill };
            this.xtpGroup = NewPage(groupPropertiesGUI.Title, groupPropertiesGUI);
            this.xtpPricing = NewPage("交易组价格设置", tradingPricingSetupGUI);
            this.xtpTradeParas = NewPage("交易参数", groupTradeParasSetUI);
            this.xtpUser = NewPage(userPropertiesGUI.Title, userPropertiesGUI);
            this.xtpChildren = NewPage(childrenForm.Title, childrenForm);
            this.splitContainer1.Panel1.Controls.Add(this.tvOrganization);
            this.splitContainer1.Panel2.Controls.Add(this.xtcProperties);
            this.Size = new System.Drawing.Size(1000, 650);
            this.Controls.Add(this.splitContainer1);
            this.splitContainer1.SplitterDistance = 260;

            this.barManager1 = new BarManager();
            this.bar1 = new Bar(this.barManager1, "Tools") { DockStyle = BarDockStyle.Top };
            this.btnNewLocation = NewButton("新建机构", this.btnNewLocation_ItemClick);
            this.btnNewGroup = NewButton("新建组", this.btnNewGroup_ItemClick);
            this.btnNewUser = NewButton("新建用户", this.btnNewUser_ItemClick);
            this.btnDelete = NewButton("删除", this.btnDelete_ItemClick);
            this.btnSave = NewButton("保存", this.btnSave_ItemClick);
            this.btnRefresh = NewButton("刷新", this.btnRefresh_ItemClick);
            this.barManager1.Form = this;
            this.Name = "OrganizationUI";
        }
    }
}
