/*
 * Edits one feed record (DtsrDefTbl) on a setup tab. ReloadData looks the record up by
 * PTabVo.ShortName and fills the number, name and description boxes, or blanks them when nothing
 * is found. The field feed then decides every button: when it is null, Save inserts a new record
 * and Delete does nothing; when it is set, Save updates only the description and Delete removes
 * the record. After a successful save or delete the owning PTabControl is told to refresh its
 * list, so PTabControl and IFeedDefinitionBLLService must be assigned before any button is
 * clicked.
 */
using System;
using System.Windows.Forms;
using Ats.Model.Blender;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.UI.PTabControl;
using DevExpress.XtraEditors;

namespace Brivalin.Quariro.Plugin.Blender.SetUp.Feed.Properties
{
    /// <summary>
    /// 数据源属性：编号(DtsrSn)、名称(DtsrNm)、描述(Dsc)；新建、保存、删除
    /// </summary>
    public class PropertiesUI : UserControl, IPTabUI
    {
        /// <summary>
        /// Record currently shown, or null while a new one is being entered. Only ReloadData
        /// assigns it, so after an insert it stays null until ReloadData runs again.
        /// </summary>
        private DtsrDefTbl feed;

        /// <summary>
        /// Each pair holds the English and the Chinese text; DisplayCaption is what the label and
        /// button helpers put on screen.
        /// </summary>
        private LanguageObject LONo = new LanguageObject("Feed No.:", "数据源编号：");
        private LanguageObject LOName = new LanguageObject("Name:", "名称：");
        private LanguageObject LODescription = new LanguageObject("Description:", "描述：");
        private LanguageObject LONew = new LanguageObject("New", "新建");
        private LanguageObject LOSave = new LanguageObject("Save", "保存");
        private LanguageObject LODelete = new LanguageObject("Delete", "删除");

        public PTabVo PTabVo { get; set; }

        public PTabControl PTabControl { get; set; }

        public IFeedDefinitionBLLService IFeedDefinitionBLLService { get; set; }

        public PropertiesUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 按 PTabVo 的简称读取数据源；没有简称时清空界面以便新建
        /// </summary>
        public void ReloadData()
        {
            // Cleared first so that a missing ShortName or an empty lookup result both leave the
            // form in new-record mode.
            feed = null;
            if (PTabVo != null && !string.IsNullOrEmpty(PTabVo.ShortName))
            {
                feed = IFeedDefinitionBLLService.SelectDtsrDefTblByShortName(PTabVo.ShortName);
            }
            // A null feed blanks all three boxes rather than keeping the previous record's values.
            txNo.Text = feed == null ? "" : feed.DtsrSn.ToString();
            txName.Text = feed == null ? "" : feed.DtsrNm;
            txDescription.Text = feed == null ? "" : feed.Dsc;
            // Name is locked for an existing record because the update path in btSave_Click writes
            // only Dsc; it is editable only while creating.
            txName.Properties.ReadOnly = feed != null;
            // Delete is available only when a stored record is loaded.
            btDelete.Enabled = feed != null;
        }

        private void btNew_Click(object sender, EventArgs e)
        {
            // Replacing the tab value means ReloadData no longer finds the previously shown feed
            // by its ShortName.
            PTabVo = new PTabVo();
            ReloadData();
            txName.Focus();
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            // Trimmed, so a name made only of spaces counts as empty and is rejected.
            string name = txName.Text.Trim();
            if (string.IsNullOrEmpty(name))
            {
                MsgBox.InfoMsgBox("Info", new string[] { "Name can't be empty!", "名称不能为空！" });
                return;
            }
            bool flag;
            if (feed == null)
            {
                // Duplicate check reuses the short-name lookup with the typed name; any hit stops
                // the insert.
                if (IFeedDefinitionBLLService.SelectDtsrDefTblByShortName(name) != null)
                {
                    MsgBox.InfoMsgBox("Info", new string[] { "Name already exists!", "名称已存在！" });
                    return;
                }
                // DtsrSn is never set here, and the number box is read-only, so the user never
                // supplies it.
                DtsrDefTbl po = new DtsrDefTbl();
                po.DtsrNm = name;
                po.Dsc = txDescription.Text.Trim();
                flag = IFeedDefinitionBLLService.Insert_DtsrDefTbl(po);
            }
            else
            {
                // Only the description is copied into the loaded record; DtsrNm and DtsrSn keep
                // their stored values.
                feed.Dsc = txDescription.Text.Trim();
                flag = IFeedDefinitionBLLService.Update_DtsrDefTbl(feed);
            }
            if (flag)
            {
                MsgBox.InfoMsgBox("Info", new string[] { "Save Successful!", "保存成功！" });
                // The trimmed name is passed on both the insert and the update path.
                PTabControl.RefreshList(name);
            }
            else
            {
                MsgBox.InfoMsgBox("Info", new string[] { "Save failed!", "保存不成功！" });
            }
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            if (feed == null)
            {
                return;
            }
            // Nothing is deleted unless the user answers OK in the confirmation box.
            if (MsgBox.InfoMsgBox("Warning", new string[] { "Whether you need to delete?", "是否需要删除？" }, MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }
            if (IFeedDefinitionBLLService.Delete_DtsrDefTbl(feed))
            {
                // On success the list is refreshed with null; on failure the form keeps showing
                // the record.
                PTabControl.RefreshList(null);
            }
            else
            {
                MsgBox.InfoMsgBox("Info", new string[] { "Delete failed!", "删除不成功！" });
            }
        }

        /// <summary>
        /// Right-anchored so each caption sits against the input column of the table.
        /// </summary>
        private LabelControl label(LanguageObject text)
        {
            LabelControl lb = new LabelControl();
            lb.Anchor = AnchorStyles.Right;
            lb.Text = text.DisplayCaption;
            return lb;
        }

        /// <summary>
        /// All buttons share an 80 by 26 size, and the handler is attached when the button is
        /// built.
        /// </summary>
        private SimpleButton button(LanguageObject text, EventHandler click)
        {
            SimpleButton bt = new SimpleButton();
            bt.Size = new System.Drawing.Size(80, 26);
            bt.Text = text.DisplayCaption;
            bt.Click += click;
            return bt;
        }

        /// <summary>
        /// Three columns (110 px captions, 320 px inputs, the rest empty) and five rows: buttons,
        /// number, name, an 80 px description row, and filler; the description caption is
        /// top-anchored so it lines up with the first line of the memo.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panelButtons = new FlowLayoutPanel();
            this.txNo = new TextEdit();
            this.txName = new TextEdit();
            this.txDescription = new MemoEdit();
            this.btDelete = button(LODelete, btDelete_Click);
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 320F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panelButtons, 0, 0);
            this.tableLayoutPanel1.SetColumnSpan(this.panelButtons, 3);
            this.tableLayoutPanel1.Controls.Add(label(LONo), 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txNo, 1, 1);
            this.tableLayoutPanel1.Controls.Add(label(LOName), 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txName, 1, 2);
            LabelControl lbDescription = label(LODescription);
            lbDescription.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lbDescription.Margin = new Padding(3, 6, 3, 3);
            this.tableLayoutPanel1.Controls.Add(lbDescription, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.txDescription, 1, 3);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.panelButtons.Controls.Add(button(LONew, btNew_Click));
            this.panelButtons.Controls.Add(button(LOSave, btSave_Click));
            this.panelButtons.Controls.Add(this.btDelete);
            this.panelButtons.Dock = DockStyle.Fill;
            this.panelButtons.Name = "panelButtons";
            this.txNo.Dock = DockStyle.Fill;
            this.txNo.Name = "txNo";
            this.txNo.Properties.ReadOnly = true;
            this.txName.Dock = DockStyle.Fill;
            this.txName.Name = "txName";
            this.txDescription.Dock = DockStyle.Fill;
            this.txDescription.Name = "txDescription";
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PropertiesUI";
            this.Size = new System.Drawing.Size(600, 400);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel panelButtons;
        private TextEdit txNo;
        private TextEdit txName;
        private MemoEdit txDescription;
        private SimpleButton btDelete;
    }
}
