/*
 * Shows and edits the short name, name and description of one group, and lists the user groups and
 * users that refer to it. Subclasses supply the typed reads and writes through the abstract
 * methods. ReloadData loads the group named by PTabVo into the private group field, and the
 * buttons act on that field, so it decides whether Save inserts or updates. Because the group is
 * handled as dynamic, TGroup must expose Shortname, Name, Description and Location at runtime.
 * PTabControl must be set, since a successful save or delete refreshes it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ats.Model;
using Brivalin.Quariro.Utils.Constants;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.UI.PTabControl;
using DevExpress.XtraEditors;

namespace Brivalin.Dalretor.Plugin.DataManager
{
    /// <summary>
    /// 组属性页（归档过滤组、价格过滤组、点差组共用）：简称、名称、描述，引用本组的用户组和用户；新建、保存、删除。
    /// 组按简称读取、新增、修改、删除由各组的页面交给自己的 BLL
    /// </summary>
    public abstract class GroupPropertiesUI<TGroup> : UserControl, IPTabUI where TGroup : class
    {
        /// <summary>
        /// Written onto every new group at insert.
        /// </summary>
        protected string location = LocalParams.LOCATION_PARAM;
        /// <summary>
        /// Null means a new group is being entered; otherwise it holds the loaded group. Member
        /// access binds at runtime, so a TGroup missing a used member fails only when that line
        /// runs.
        /// </summary>
        private dynamic group;

        public PTabVo PTabVo { get; set; }

        public PTabControl PTabControl { get; set; }

        protected GroupPropertiesUI()
        {
            InitializeComponent();
        }

        protected abstract TGroup SelectByShortName(string shortName);
        protected abstract IEnumerable<ATSGroup> SelectGroup(string shortName);
        protected abstract IEnumerable<ATSUser> SelectUser(string shortName);
        protected abstract bool Insert(TGroup po);
        protected abstract bool Update(TGroup po);
        protected abstract bool Delete(TGroup po);
        protected abstract TGroup NewGroup();

        /// <summary>
        /// 按 PTabVo 读取组；PTabVo 没有简称时清空界面以便新建
        /// </summary>
        public void ReloadData()
        {
            group = null;
            if (PTabVo != null && !string.IsNullOrEmpty(PTabVo.ShortName))
            {
                group = SelectByShortName(PTabVo.ShortName);
            }
            txShortName.Text = group == null ? "" : (string)group.Shortname;
            // The short name is locked once a group is loaded, because the update path of Save
            // never writes it back.
            txShortName.Properties.ReadOnly = group != null;
            txName.Text = group == null ? "" : (string)group.Name;
            txDescription.Text = group == null ? "" : (string)group.Description;
            lstGroups.Items.Clear();
            lstUsers.Items.Clear();
            // Reference lists are filled only for a loaded group; Delete later checks them to
            // decide whether the group may be removed.
            if (group != null)
            {
                foreach (ATSGroup g in SelectGroup((string)group.Shortname))
                {
                    lstGroups.Items.Add(g.Shortname);
                }
                foreach (ATSUser u in SelectUser((string)group.Shortname))
                {
                    lstUsers.Items.Add(u.Shortname);
                }
            }
            btDelete.Enabled = group != null;
        }

        private void btNew_Click(object sender, EventArgs e)
        {
            // An empty PTabVo has no short name, so ReloadData leaves group null and blanks the
            // page for a new entry.
            PTabVo = new PTabVo();
            ReloadData();
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            string shortName = txShortName.Text.Trim();
            // Values are trimmed first, so whitespace-only input counts as empty.
            if (string.IsNullOrEmpty(shortName) || string.IsNullOrEmpty(txName.Text.Trim()))
            {
                MsgBox.InfoMsgBox("Info", new string[] { "Short name and name can't be empty!", "简称和名称不能为空！" });
                return;
            }
            bool flag;
            if (group == null)
            {
                // An insert is refused when the short name already returns a group.
                if (SelectByShortName(shortName) != null)
                {
                    MsgBox.InfoMsgBox("Info", new string[] { "Short name already exists!", "简称已存在！" });
                    return;
                }
                // The new group is filled through dynamic access, then cast back to TGroup for the
                // typed Insert.
                dynamic po = NewGroup();
                po.Shortname = shortName;
                po.Name = txName.Text.Trim();
                po.Description = txDescription.Text.Trim();
                po.Location = location;
                flag = Insert((TGroup)po);
            }
            else
            {
                group.Name = txName.Text.Trim();
                group.Description = txDescription.Text.Trim();
                flag = Update((TGroup)group);
            }
            if (flag)
            {
                MsgBox.InfoMsgBox("Info", new string[] { "Save Successful!", "保存成功！" });
                PTabControl.RefreshList(shortName);
            }
            else
            {
                MsgBox.InfoMsgBox("Info", new string[] { "Save Failed!", "保存失败！" });
            }
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            if (group == null)
            {
                return;
            }
            // A group that any user group or user still refers to, as listed by the last
            // ReloadData, is not deleted.
            if (lstGroups.Items.Count > 0 || lstUsers.Items.Count > 0)
            {
                MsgBox.InfoMsgBox("Info", new string[] { "The group is in use!", "该组正在被使用，不能删除！" });
                return;
            }
            if (MsgBox.InfoMsgBox("Info", new string[] { "Delete the group?", "确定删除该组？" }, MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }
            if (Delete((TGroup)group))
            {
                PTabControl.RefreshList(null);
            }
            else
            {
                MsgBox.InfoMsgBox("Info", new string[] { "Delete Failed!", "删除失败！" });
            }
        }

        private LabelControl label(string text, AnchorStyles anchor = AnchorStyles.Right)
        {
            LabelControl lb = new LabelControl();
            lb.Anchor = anchor;
            lb.Text = text;
            return lb;
        }

        /// <summary>
        /// Lays out a four-column table: fixed 90-pixel label columns beside two half-width editor
        /// columns, buttons across the top, the description spanning two rows and the reference
        /// lists filling the rest. Name is the runtime type name, so each subclass is named after
        /// itself.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.txShortName = new TextEdit();
            this.txName = new TextEdit();
            this.txDescription = new MemoEdit();
            this.lstGroups = new ListBoxControl();
            this.lstUsers = new ListBoxControl();
            this.panelButtons = new FlowLayoutPanel();
            this.btNew = new SimpleButton();
            this.btSave = new SimpleButton();
            this.btDelete = new SimpleButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panelButtons, 0, 0);
            this.tableLayoutPanel1.SetColumnSpan(this.panelButtons, 4);
            this.tableLayoutPanel1.Controls.Add(label("简称："), 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txShortName, 1, 1);
            this.tableLayoutPanel1.Controls.Add(label("名称："), 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.txName, 3, 1);
            this.tableLayoutPanel1.Controls.Add(label("描述：", AnchorStyles.Top | AnchorStyles.Right), 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txDescription, 1, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.txDescription, 3);
            this.tableLayoutPanel1.SetRowSpan(this.txDescription, 2);
            this.tableLayoutPanel1.Controls.Add(label("引用的用户组：", AnchorStyles.Top | AnchorStyles.Right), 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lstGroups, 1, 4);
            this.tableLayoutPanel1.Controls.Add(label("引用的用户：", AnchorStyles.Top | AnchorStyles.Right), 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.lstUsers, 3, 4);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.txShortName.Dock = DockStyle.Fill;
            this.txShortName.Name = "txShortName";
            this.txName.Dock = DockStyle.Fill;
            this.txName.Name = "txName";
            this.txDescription.Dock = DockStyle.Fill;
            this.txDescription.Name = "txDescription";
            this.lstGroups.Dock = DockStyle.Fill;
            this.lstGroups.Name = "lstGroups";
            this.lstUsers.Dock = DockStyle.Fill;
            this.lstUsers.Name = "lstUsers";
            this.panelButtons.Controls.Add(this.btNew);
            this.panelButtons.Controls.Add(this.btSave);
            this.panelButtons.Controls.Add(this.btDelete);
            this.panelButtons.Dock = DockStyle.Fill;
            this.panelButtons.Name = "panelButtons";
            this.btNew.Name = "btNew";
            this.btNew.Size = new System.Drawing.Size(80, 26);
            this.btNew.Text = "新建";
            this.btNew.Click += new EventHandler(this.btNew_Click);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(80, 26);
            this.btSave.Text = "保存";
            this.btSave.Click += new EventHandler(this.btSave_Click);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(80, 26);
            this.btDelete.Text = "删除";
            this.btDelete.Click += new EventHandler(this.btDelete_Click);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = GetType().Name;
            this.Size = new System.Drawing.Size(600, 400);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private TableLayoutPanel tableLayoutPanel1;
        private TextEdit txShortName;
        private TextEdit txName;
        private MemoEdit txDescription;
        private ListBoxControl lstGroups;
        private ListBoxControl lstUsers;
        private FlowLayoutPanel panelButtons;
        private SimpleButton btNew;
        private SimpleButton btSave;
        private SimpleButton btDelete;
    }
}
