/*
 * Edits the properties of one quote group, chosen by the ShortName of the navigation tab.
 * ReloadData looks the group up and fills the form. The group field it sets decides whether Save
 * inserts or updates and whether Delete is allowed. New swaps in an empty PTabVo so the form falls
 * into insert mode. After a successful save or delete the navigation list is refreshed through
 * PTabControl, which must be assigned.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ats.Model.Blender;
using Brivalin.Common;
using Brivalin.Quariro.Utils.Constants;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.UI.PTabControl;
using DevExpress.XtraEditors;

namespace Brivalin.Quariro.Plugin.Blender.SetUp.Group.Properties
{
    /// <summary>
    /// 报价组属性：组名(OfrGrpgNm)、描述(Dsc)、人工审核报价(MnulOfrRvwInd)；新建、保存、删除。
    /// 新建的组挂到当前用户的角色和地点下(RlOfrGrpgTbl)，组列表只列出这些组。
    /// </summary>
    public class GPropertiesUI : UserControl, IPTabUI
    {
        /// <summary>
        /// The loaded group, or null in insert mode; Save and Delete branch on it.
        /// </summary>
        private OfrGrpgTbl group;

        private LanguageObject LOId = new LanguageObject("Group Id:", "组编号：");
        private LanguageObject LOName = new LanguageObject("Name:", "组名：");
        private LanguageObject LODescription = new LanguageObject("Description:", "描述：");
        private LanguageObject LOManual = new LanguageObject("Manual Review", "人工审核报价");
        private LanguageObject LONew = new LanguageObject("New", "新建");
        private LanguageObject LOSave = new LanguageObject("Save", "保存");
        private LanguageObject LODelete = new LanguageObject("Delete", "删除");

        public PTabVo PTabVo { get; set; }

        public PTabControl PTabControl { get; set; }

        public IGroupBLLService IGroupBLLService { get; set; }

        public GPropertiesUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 按 PTabVo 的组名读取；没有组名时清空界面以便新建
        /// </summary>
        public void ReloadData()
        {
            group = null;
            if (PTabVo != null && !string.IsNullOrEmpty(PTabVo.ShortName))
            {
                group = IGroupBLLService.SelectOfrGrpgTblByShortName(PTabVo.ShortName);
            }
            txId.Text = group == null ? "" : group.OfrGrpgId;
            txName.Text = group == null ? "" : group.OfrGrpgNm;
            txDescription.Text = group == null ? "" : group.Dsc;
            // Both "1" and "Y" read as checked, but Save always writes "1" or "0".
            ckManual.Checked = group != null && (group.MnulOfrRvwInd == "1" || group.MnulOfrRvwInd == "Y");
            // The name is editable only for a new group, so an existing group's name cannot
            // change; the name is also the lookup key of ReloadData.
            txName.Properties.ReadOnly = group != null;
            btDelete.Enabled = group != null;
        }

        private void btNew_Click(object sender, EventArgs e)
        {
            PTabVo = new PTabVo();
            ReloadData();
            txName.Focus();
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            string name = txName.Text.Trim();
            // A name made only of spaces trims to empty and is rejected.
            if (string.IsNullOrEmpty(name))
            {
                MsgBox.InfoMsgBox("Info", new string[] { "Name can't be empty!", "组名不能为空！" });
                return;
            }
            bool flag;
            if (group == null)
            {
                // The name must be unused before inserting; the check goes through the same lookup
                // that ReloadData uses.
                if (IGroupBLLService.SelectOfrGrpgTblByShortName(name) != null)
                {
                    MsgBox.InfoMsgBox("Info", new string[] { "Name already exists!", "组名已存在！" });
                    return;
                }
                OfrGrpgTbl po = new OfrGrpgTbl();
                po.OfrGrpgNm = name;
                po.Dsc = txDescription.Text.Trim();
                po.MnulOfrRvwInd = ckManual.Checked ? "1" : "0";
                OfrGrpgTbl item = IGroupBLLService.Insert_OfrGrpgTbl(po);
                // Insert_OfrGrpgTbl returns the stored row, and its OfrGrpgId is used for the
                // link; a null return counts as failure and the link is skipped.
                flag = item != null;
                if (flag)
                {
                    RlOfrGrpgTbl rl = new RlOfrGrpgTbl();
                    rl.RoleShortname = LocalEnv.UserInfo.RoleName;
                    rl.Location = LocalParams.LOCATION_PARAM;
                    rl.OfrGrpgId = item.OfrGrpgId;
                    // If the group row was inserted but this link insert fails, flag ends false
                    // and Save reports failure.
                    flag = IGroupBLLService.insertRlOfrGrpg(new List<RlOfrGrpgTbl> { rl });
                }
            }
            else
            {
                // For an existing group only the description and the review flag are written back;
                // the name stays as loaded.
                group.Dsc = txDescription.Text.Trim();
                group.MnulOfrRvwInd = ckManual.Checked ? "1" : "0";
                flag = IGroupBLLService.Update_OfrGrpgTbl(group);
            }
            // Only a successful save refreshes the navigation list, passing the saved name; a
            // failure leaves the form as typed.
            if (flag)
            {
                MsgBox.InfoMsgBox("Info", new string[] { "Save Successful!", "保存成功！" });
                PTabControl.RefreshList(name);
            }
            else
            {
                MsgBox.InfoMsgBox("Info", new string[] { "Save failed!", "保存不成功！" });
            }
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            if (group == null)
            {
                return;
            }
            // Nothing is deleted unless the user answers OK; on success the list is refreshed with
            // null and no message is shown.
            if (MsgBox.InfoMsgBox("Warning", new string[] { "Whether you need to delete?", "是否需要删除？" }, MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }
            if (IGroupBLLService.Delete_OfrGrpgTbl(group))
            {
                PTabControl.RefreshList(null);
            }
            else
            {
                MsgBox.InfoMsgBox("Info", new string[] { "Delete failed!", "删除不成功！" });
            }
        }

        private LabelControl label(LanguageObject text)
        {
            LabelControl lb = new LabelControl();
            // Right anchoring places each label against the editor it names in column 1.
            lb.Anchor = AnchorStyles.Right;
            lb.Text = text.DisplayCaption;
            return lb;
        }

        private SimpleButton button(LanguageObject text, EventHandler click)
        {
            SimpleButton bt = new SimpleButton();
            bt.Size = new System.Drawing.Size(80, 26);
            bt.Text = text.DisplayCaption;
            bt.Click += click;
            return bt;
        }

        /// <summary>
        /// Row 0 holds the buttons across all three columns, rows 1 to 4 pair labels with editors,
        /// and the last row takes the remaining height. Only btDelete is kept in a field, because
        /// ReloadData enables and disables it.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panelButtons = new FlowLayoutPanel();
            this.txId = new TextEdit();
            this.txName = new TextEdit();
            this.txDescription = new MemoEdit();
            this.ckManual = new CheckEdit();
            this.btDelete = button(LODelete, btDelete_Click);
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 320F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panelButtons, 0, 0);
            this.tableLayoutPanel1.SetColumnSpan(this.panelButtons, 3);
            this.tableLayoutPanel1.Controls.Add(label(LOId), 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txId, 1, 1);
            this.tableLayoutPanel1.Controls.Add(label(LOName), 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txName, 1, 2);
            LabelControl lbDescription = label(LODescription);
            lbDescription.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lbDescription.Margin = new Padding(3, 6, 3, 3);
            this.tableLayoutPanel1.Controls.Add(lbDescription, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.txDescription, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.ckManual, 1, 4);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.panelButtons.Controls.Add(button(LONew, btNew_Click));
            this.panelButtons.Controls.Add(button(LOSave, btSave_Click));
            this.panelButtons.Controls.Add(this.btDelete);
            this.panelButtons.Dock = DockStyle.Fill;
            this.panelButtons.Name = "panelButtons";
            this.txId.Dock = DockStyle.Fill;
            this.txId.Name = "txId";
            this.txId.Properties.ReadOnly = true;
            this.txName.Dock = DockStyle.Fill;
            this.txName.Name = "txName";
            this.txDescription.Dock = DockStyle.Fill;
            this.txDescription.Name = "txDescription";
            this.ckManual.Dock = DockStyle.Fill;
            this.ckManual.Name = "ckManual";
            this.ckManual.Properties.Caption = LOManual.DisplayCaption;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "GPropertiesUI";
            this.Size = new System.Drawing.Size(600, 400);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel panelButtons;
        private TextEdit txId;
        private TextEdit txName;
        private MemoEdit txDescription;
        private CheckEdit ckManual;
        private SimpleButton btDelete;
    }
}
