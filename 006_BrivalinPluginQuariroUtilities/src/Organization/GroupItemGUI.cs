/*
 * Dialog that offers the members a group can still take. The constructor stores the existing
 * members, the group type, the location and the group name. On Load it asks OrganizationDataSource
 * for every candidate and lists only those whose ShortName is not already a member. OK stamps each
 * checked item with the group name and location, collects it into SelectGroupItemList and closes
 * with DialogResult.OK. Cancel leaves the list as it was.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace Brivalin.Plugin.Quariro.Utilities.Organization
{
    /// <summary>
    /// 添加组成员: lists the members a group of the type may take at the location (roles, folders or
    /// counterparties) less those it has already; the checked ones, bound to the group, are SelectGroupItemList.
    /// </summary>
    public class GroupItemGUI : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Each dialog has its own data source, used only by the Load handler.
        /// </summary>
        private OrganizationDataSource dataSource = new OrganizationDataSource();
        private IList existItemList;
        private string groupType;
        private string location;
        private string groupName;

        /// <summary>
        /// The list is created once and cleared on each OK, so it holds only the selection from the
        /// last OK.
        /// </summary>
        private IList selectGroupItemList = new ArrayList();
        /// <summary>The members checked when OK was pressed (GroupShortName and Location set).</summary>
        public IList SelectGroupItemList
        {
            get { return selectGroupItemList; }
        }

        private DevExpress.XtraEditors.LabelControl lbcTitle;
        private DevExpress.XtraEditors.CheckedListBoxControl clbItems;
        private DevExpress.XtraEditors.SimpleButton m_btnOK;
        private DevExpress.XtraEditors.SimpleButton m_btnCancel;
        private Panel panelButtons;

        public GroupItemGUI(IList existItemList, string groupType, string location, string groupName)
        {
            // A null list counts as no existing members, so every candidate is offered.
            this.existItemList = existItemList ?? new ArrayList();
            this.groupType = groupType;
            this.location = location;
            this.groupName = groupName;
            InitializeComponent();
            this.lbcTitle.Text = groupType + " : " + groupName;
            // Items are filled on Load rather than here, so the data source is queried only when
            // the form is shown.
            this.Load += new EventHandler(this.GroupItemGUI_Load);
        }

        private void GroupItemGUI_Load(object sender, EventArgs e)
        {
            ArrayList exist = new ArrayList();
            // The foreach casts each element to GroupItem, so the existing list must hold only
            // GroupItem objects.
            foreach (GroupItem item in this.existItemList)
            {
                exist.Add(item.ShortName);
            }
            foreach (GroupItem item in this.dataSource.getAllGroupItemListByGroupType(this.groupType, this.location, this.groupName))
            {
                // Blank short names are skipped, and members are matched by ShortName alone;
                // existing [R1] with candidates R1 and R2 leaves only R2.
                if (!string.IsNullOrEmpty(item.ShortName) && !exist.Contains(item.ShortName))
                {
                    // The text shows ShortName and Name separated by two spaces, or ShortName
                    // alone when Name is empty; the GroupItem itself is the value read back on OK.
                    this.clbItems.Items.Add(new CheckedListBoxItem(item, string.IsNullOrEmpty(item.Name) ? item.ShortName : item.ShortName + "  " + item.Name));
                }
            }
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            // Clearing first keeps repeated OK clicks from adding entries twice.
            this.selectGroupItemList.Clear();
            foreach (CheckedListBoxItem it in this.clbItems.Items)
            {
                GroupItem item = it.Value as GroupItem;
                if (it.CheckState == CheckState.Checked && item != null)
                {
                    // The candidate objects themselves are changed here, not copies.
                    item.GroupShortName = this.groupName;
                    item.Location = this.location;
                    this.selectGroupItemList.Add(item);
                }
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lbcTitle = new DevExpress.XtraEditors.LabelControl();
            this.clbItems = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.m_btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.m_btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.panelButtons = new Panel();
            this.SuspendLayout();
            this.lbcTitle.Dock = DockStyle.Top;
            this.lbcTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbcTitle.Size = new Size(300, 24);
            this.clbItems.Dock = DockStyle.Fill;
            this.clbItems.CheckOnClick = true;
            this.panelButtons.Dock = DockStyle.Bottom;
            this.panelButtons.Height = 40;
            this.m_btnOK.Location = new Point(110, 8);
            this.m_btnOK.Size = new Size(80, 25);
            this.m_btnOK.Text = "确定";
            this.m_btnOK.Click += new EventHandler(this.m_btnOK_Click);
            this.m_btnCancel.Location = new Point(205, 8);
            this.m_btnCancel.Size = new Size(80, 25);
            this.m_btnCancel.Text = "取消";
            this.m_btnCancel.Click += new EventHandler(this.m_btnCancel_Click);
            this.panelButtons.Controls.Add(this.m_btnOK);
            this.panelButtons.Controls.Add(this.m_btnCancel);
            this.ClientSize = new Size(300, 360);
            this.Controls.Add(this.clbItems);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.lbcTitle);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "GroupItemGUI";
            this.Text = "添加组成员";
            this.ResumeLayout(false);
        }
    }
}
