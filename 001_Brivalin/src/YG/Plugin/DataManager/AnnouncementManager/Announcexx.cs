/*
 * Shows one announcement read-only and lets the user step through the caller's page of
 * announcements. The caller assigns List and RoleMap, then calls setControl with an item and
 * setUpEnable with that item's index. setControl does not touch the buttons, so both calls are
 * needed. The up and down buttons go through move, which finds Client's position in List, shows
 * the neighbour and updates the buttons.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ats.Foundation.Utils;
using Ats.Model.DataManager.StaticData;
using DevExpress.XtraEditors;

namespace Brivalin.YG.Plugin.DataManager.AnnouncementManager
{
    /// <summary>
    /// 公告详细信息（只读），可在列表中上一条/下一条翻看
    /// </summary>
    public class Announcexx : XtraForm
    {
        /// <summary>
        /// 发布者类型：代码 -> 名称
        /// </summary>
        public BidirectionalMapping<string, string> RoleMap { get; set; }

        /// <summary>
        /// 当前页的公告列表
        /// </summary>
        public List<YmAnnouncement> List { get; set; }

        /// <summary>
        /// 当前显示的公告
        /// </summary>
        public YmAnnouncement Client { get; set; }

        public Announcexx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示一条公告
        /// </summary>
        public void setControl(YmAnnouncement ym)
        {
            Client = ym;
            txSubject.Text = ym.Subject;
            txPublisher.Text = ym.Publisher;
            string publisherType = ym.PublisherType;
            // A publisher type code found in RoleMap is shown by its name. An unknown code, a null
            // code or a missing map leaves the raw value.
            if (RoleMap != null && publisherType != null && RoleMap.ContainsT1(publisherType))
            {
                publisherType = RoleMap.GetT2(publisherType);
            }
            txPublisherType.Text = publisherType;
            txPublishTime.Text = ym.PublishTime2;
            txExpiryDate.Text = ym.ExpiryDate2;
            // Receivers separated by '|' are shown separated by '、'. A null receiver shows as
            // empty.
            txReceiver.Text = ym.Receiver == null ? "" : ym.Receiver.Replace("|", "、");
            txContent.Text = ym.Content;
        }

        /// <summary>
        /// 按当前位置设定上一条/下一条按钮
        /// </summary>
        public void setUpEnable(int index)
        {
            // With five items, index 0 enables only down and index 4 only up. A negative index
            // disables both, and a null List counts as empty.
            int count = List == null ? 0 : List.Count;
            btUp.Enabled = index > 0;
            btDown.Enabled = index >= 0 && index < count - 1;
        }

        private void move(int step)
        {
            if (List == null || Client == null)
            {
                return;
            }
            // IndexOf gives -1 when Client is not in List, so down then shows List[0] and up does
            // nothing. A step past either end is dropped by the bounds check.
            int index = List.IndexOf(Client) + step;
            if (index >= 0 && index < List.Count)
            {
                setControl(List[index]);
                setUpEnable(index);
            }
        }

        private void btUp_Click(object sender, EventArgs e)
        {
            move(-1);
        }

        private void btDown_Click(object sender, EventArgs e)
        {
            move(1);
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown modally.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lbSubject = new LabelControl();
            this.txSubject = new TextEdit();
            this.lbPublisher = new LabelControl();
            this.txPublisher = new TextEdit();
            this.lbPublisherType = new LabelControl();
            this.txPublisherType = new TextEdit();
            this.lbPublishTime = new LabelControl();
            this.txPublishTime = new TextEdit();
            this.lbExpiryDate = new LabelControl();
            this.txExpiryDate = new TextEdit();
            this.lbReceiver = new LabelControl();
            this.txReceiver = new MemoEdit();
            this.lbContent = new LabelControl();
            this.txContent = new MemoEdit();
            this.panelButtons = new FlowLayoutPanel();
            this.btClose = new SimpleButton();
            this.btDown = new SimpleButton();
            this.btUp = new SimpleButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Controls.Add(this.lbSubject, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txSubject, 1, 0);
            this.tableLayoutPanel1.SetColumnSpan(this.txSubject, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbPublisher, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txPublisher, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbPublisherType, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.txPublisherType, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbPublishTime, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txPublishTime, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbExpiryDate, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.txExpiryDate, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbReceiver, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.txReceiver, 1, 3);
            this.tableLayoutPanel1.SetColumnSpan(this.txReceiver, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbContent, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.txContent, 1, 4);
            this.tableLayoutPanel1.SetColumnSpan(this.txContent, 3);
            this.tableLayoutPanel1.Controls.Add(this.panelButtons, 0, 5);
            this.tableLayoutPanel1.SetColumnSpan(this.panelButtons, 4);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labels
            // 
            this.lbSubject.Anchor = AnchorStyles.Right;
            this.lbSubject.Name = "lbSubject";
            this.lbSubject.Text = "主题：";
            this.lbPublisher.Anchor = AnchorStyles.Right;
            this.lbPublisher.Name = "lbPublisher";
            this.lbPublisher.Text = "发布人：";
            this.lbPublisherType.Anchor = AnchorStyles.Right;
            this.lbPublisherType.Name = "lbPublisherType";
            this.lbPublisherType.Text = "发布机构：";
            this.lbPublishTime.Anchor = AnchorStyles.Right;
            this.lbPublishTime.Name = "lbPublishTime";
            this.lbPublishTime.Text = "发布时间：";
            this.lbExpiryDate.Anchor = AnchorStyles.Right;
            this.lbExpiryDate.Name = "lbExpiryDate";
            this.lbExpiryDate.Text = "有效期至：";
            this.lbReceiver.Anchor = AnchorStyles.Right;
            this.lbReceiver.Name = "lbReceiver";
            this.lbReceiver.Text = "接收者：";
            this.lbContent.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            this.lbContent.Name = "lbContent";
            this.lbContent.Text = "内容：";
            // 
            // read-only editors
            // 
            this.txSubject.Dock = DockStyle.Fill;
            this.txSubject.Name = "txSubject";
            this.txSubject.Properties.ReadOnly = true;
            this.txPublisher.Dock = DockStyle.Fill;
            this.txPublisher.Name = "txPublisher";
            this.txPublisher.Properties.ReadOnly = true;
            this.txPublisherType.Dock = DockStyle.Fill;
            this.txPublisherType.Name = "txPublisherType";
            this.txPublisherType.Properties.ReadOnly = true;
            this.txPublishTime.Dock = DockStyle.Fill;
            this.txPublishTime.Name = "txPublishTime";
            this.txPublishTime.Properties.ReadOnly = true;
            this.txExpiryDate.Dock = DockStyle.Fill;
            this.txExpiryDate.Name = "txExpiryDate";
            this.txExpiryDate.Properties.ReadOnly = true;
            this.txReceiver.Dock = DockStyle.Fill;
            this.txReceiver.Name = "txReceiver";
            this.txReceiver.Properties.ReadOnly = true;
            this.txContent.Dock = DockStyle.Fill;
            this.txContent.Name = "txContent";
            this.txContent.Properties.ReadOnly = true;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btClose);
            this.panelButtons.Controls.Add(this.btDown);
            this.panelButtons.Controls.Add(this.btUp);
            this.panelButtons.Dock = DockStyle.Fill;
            this.panelButtons.FlowDirection = FlowDirection.RightToLeft;
            this.panelButtons.Name = "panelButtons";
            // 
            // btClose
            // 
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(80, 26);
            this.btClose.Text = "关闭";
            this.btClose.Click += new EventHandler(this.btClose_Click);
            // 
            // btDown
            // 
            this.btDown.Name = "btDown";
            this.btDown.Size = new System.Drawing.Size(80, 26);
            this.btDown.Text = "下一条";
            this.btDown.Click += new EventHandler(this.btDown_Click);
            // 
            // btUp
            // 
            this.btUp.Name = "btUp";
            this.btUp.Size = new System.Drawing.Size(80, 26);
            this.btUp.Text = "上一条";
            this.btUp.Click += new EventHandler(this.btUp_Click);
            // 
            // Announcexx
            // 
            this.ClientSize = new System.Drawing.Size(620, 460);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Announcexx";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "公告详细信息";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private TableLayoutPanel tableLayoutPanel1;
        private LabelControl lbSubject;
        private TextEdit txSubject;
        private LabelControl lbPublisher;
        private TextEdit txPublisher;
        private LabelControl lbPublisherType;
        private TextEdit txPublisherType;
        private LabelControl lbPublishTime;
        private TextEdit txPublishTime;
        private LabelControl lbExpiryDate;
        private TextEdit txExpiryDate;
        private LabelControl lbReceiver;
        private MemoEdit txReceiver;
        private LabelControl lbContent;
        private MemoEdit txContent;
        private FlowLayoutPanel panelButtons;
        private SimpleButton btClose;
        private SimpleButton btDown;
        private SimpleButton btUp;
    }
}
