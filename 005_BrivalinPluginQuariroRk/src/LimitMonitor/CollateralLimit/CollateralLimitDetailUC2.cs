/*
 * Shows one counterparty's collateral limit as a two-column table of captions and values, with a
 * two-slice pie chart of the usage ratio below it. On Load it reads the user's group name, reads
 * the COLLATERALCEF setting, builds the table, queues a background fetch of all limits and
 * subscribes to an MQ topic for pushed updates. The background fetch and MQ messages both go
 * through ProcessData under a shared lock. ProcessData picks the record whose CounterParty equals
 * the group name and hands it to SetData, which moves to the UI thread before writing labels and
 * the chart. Stop removes this control as the topic's processor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using com.adaptiveMQ2.message;
using Brivalin.Frame.Utils;
using Brivalin.Common;
using Brivalin.UI.CRateControl;
using Brivalin.UI.PieChartControl;
using DevExpress.XtraEditors;
using Brivalin.Plugin.Imp;
using Brivalin.MQ;
using Brivalin.MQ.Imp;
using Ats.Message;


namespace Brivalin.Plugin.Quariro.Rk.LimitMonitor.CollateralLimit
{
    /// <summary>
    /// Implementing IMessageProcessor lets MQManager call ProcessMessage for the subscribed topic;
    /// OnEvent does nothing.
    /// </summary>
    public class CollateralLimitDetailUC2 : IPluginDevImpl, IMessageProcessor
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Lets SetData post itself back onto the UI thread through BeginInvoke.
        /// </summary>
        private delegate void DelegateObj(CollateralLimit limit);
        /// <summary>
        /// Value labels of column 1 in row order, so labels[i] sits next to caption limitInfos[i];
        /// SetData writes by these indexes.
        /// </summary>
        private List<LabelControl> labels = null;
        /// <summary>
        /// Makes ProcessData calls from the thread-pool fetch and from MQ callbacks run one at a
        /// time.
        /// </summary>
        private object m_thisLock = new object();
        /// <summary>
        /// Compared with each record's CounterParty to choose the record to show.
        /// </summary>
        private string groupName = "";
        /// <summary>
        /// Keeps InitTopic from subscribing the same topic twice.
        /// </summary>
        private bool m_IsSubTopic = false;

        /// <summary>
        /// Row captions: index i is table row i, rows 0 and 4 are bold section headings, and the
        /// count (12) sets the number of value labels SetData expects.
        /// </summary>
        private static List<string> limitInfos = new List<string>() { "交易账户         ", "美元:", "人民币:", "欧元:", "保证金账户       ", "授信额度:", "保证金额度:", "额度总量:", "期限敞口:", "客户浮动盈亏:", "未交割风险敞口:", "额度使用比例:" };

        private string m_strTopic = "";
        /// <summary>
        /// Set to the first record ID shown; later records with a different ID are ignored.
        /// </summary>
        private string limitId = "";
        /// <summary>
        /// Stays "1" if the setup query fails or has no COLLATERALCEF field; it is copied onto
        /// parsed records in ProcessData.
        /// </summary>
        private string m_CEF = "1";

        private Brivalin.UI.PieChartControl.PieChartControl m_panelDrawing;
        private TableLayoutPanel tableLayoutPanel1;

        public CollateralLimitDetailUC2()
        {
            InitializeComponent();

            labels = new List<LabelControl>();
            ThemeAndMainColor.ThemeChanged += new EventHandler<StyleEventArgs>(ThemeAndMainColor_ThemeChanged);
            // The direct call applies the current theme at once instead of waiting for the next
            // change.
            ThemeAndMainColor_ThemeChanged(null, null);

            Load += CollateralLimitDetailUC2_Load;
        }

        private void CollateralLimitDetailUC2_Load(object sender, EventArgs e)
        {
            //获取用户组
            this.groupName = LocalEnv.UserInfo.GroupName;

            //初始化设置
            InitSetup();

            // Must run before data can arrive: SetData only updates when labels holds one label
            // per caption.
            InitInterface();

            // InitSetup has already set m_CEF on this thread, so records fetched here get the
            // configured value.
            InitData();

            InitTopic();
        }

        private void InitInterface()
        {
            InitializeChart();

            // One row per caption; InitTableLayoutPanel adds one more row for the chart.
            int count = limitInfos.Count;

            InitTableLayoutPanel(count);

            int col = 0;
            string name = "";

            // Column 0 holds the captions, named "label0" plus the row number.
            for (int row = 0; row < count; row++)
            {
                name = "label" + col.ToString() + row.ToString();
                LabelControl label = CreateLabel(name);
                label.Text = limitInfos[row];

                // Rows 0 and 4 are the section headings.
                if (row == 0 || row == 4)
                {
                    label.Font = new Font("Tahoma", 9, System.Drawing.FontStyle.Bold);
                }

                this.tableLayoutPanel1.Controls.Add(label, col, row);
            }

            col++;

            // Column 1 holds the value labels, kept in labels in row order and showing "0.00"
            // until data arrives.
            for (int row = 0; row < count; row++)
            {
                name = "label" + col.ToString() + row.ToString();
                LabelControl label = CreateLabel(name);
                this.tableLayoutPanel1.Controls.Add(label, col, row);
                labels.Add(label);
                label.Text = "0.00";
            }

            // The chart goes in the extra row after the captions and spans both columns.
            this.tableLayoutPanel1.Controls.Add(this.m_panelDrawing, 0, count);
            this.tableLayoutPanel1.SetColumnSpan(m_panelDrawing, 2);
        }

        private void ThemeAndMainColor_ThemeChanged(object sender, StyleEventArgs e)
        {
            CStyle.ChangedStyle(ThemeAndMainColor.Theme);
        }

        private void InitTableLayoutPanel(int count)
        {
            // Replaces the designer's rows: with 12 captions this makes 12 fixed 20-pixel rows
            // plus a 13th percent row that takes the remaining height for the chart.
            this.tableLayoutPanel1.RowStyles.Clear();
            this.tableLayoutPanel1.RowCount = count + 1;

            for (int i = 0; i < count; i++)
            {
                this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20));
            }

            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
        }

        private LabelControl CreateLabel(string name)
        {
            LabelControl label = new LabelControl();
            // Values are right-aligned and fill their cell.
            label.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            label.Dock = System.Windows.Forms.DockStyle.Fill;
            label.Location = new System.Drawing.Point(3, 3);
            label.Name = name;
            label.Size = new System.Drawing.Size(161, 20);
            label.TabIndex = 0;
            return label;
        }

        private void InitializeChart()
        {
            this.m_panelDrawing = new Brivalin.UI.PieChartControl.PieChartControl();
            this.m_panelDrawing.BackColor = Color.Transparent;
            this.m_panelDrawing.Name = "m_panelDrawing";
            this.m_panelDrawing.ToolTips = null;
            this.m_panelDrawing.ForeColor = Color.White;

            // Shows a 0.23 split until the first matching record reaches SetData, which calls
            // SetValues again.
            this.SetValues(0.23M);
            this.SetPieDisplacements();
            this.SetColors();

            this.m_panelDrawing.LeftMargin = 50F;
            this.m_panelDrawing.RightMargin = 50F;
            this.m_panelDrawing.TopMargin = 5F;

            this.m_panelDrawing.BottomMargin = 5F;
            this.m_panelDrawing.FitChart = true;
            this.m_panelDrawing.SliceRelativeHeight = 0.3F;
            this.m_panelDrawing.InitialAngle = 30;
            this.m_panelDrawing.EdgeLineWidth = 0;
            this.m_panelDrawing.Dock = DockStyle.Fill;

            this.m_panelDrawing.RightToLeft = System.Windows.Forms.RightToLeft.Yes;

            this.m_panelDrawing.EdgeColorType = Brivalin.UI.PieChartControl.EdgeColorType.SingleColor;

            // 设置阴影样式
            this.m_panelDrawing.ShadowStyle = Brivalin.UI.PieChartControl.ShadowStyle.None;
        }

        /// <summary>
        /// Clamps the ratio to 0..1, rounds it to 4 places and makes two slices: usage first,
        /// remainder second. For example, 0.23 gives slices 0.23 and 0.77 with texts like
        /// "额度使用比例:23.00%" and "77.00%".
        /// </summary>
        private void SetValues(decimal margin)
        {
            if (margin > 1.0000M)
                margin = 1.0000M;
            if (margin < 0.0000M)
                margin = 0.0000M;

            decimal remainingValue = decimal.Round(margin, 4);
            decimal marginValue = decimal.One - remainingValue;

            ArrayList numericValues = new ArrayList();

            numericValues.Add(remainingValue);
            numericValues.Add(marginValue);

            this.m_panelDrawing.Values = (decimal[])numericValues.ToArray(typeof(decimal));

            ArrayList texts = new ArrayList();

            string remainingValueText = string.Format("{0:P2}", remainingValue);
            string marginValueText = string.Format("{0:P2}", marginValue);

            // A zero-sized slice gets empty text so no label is drawn for it.
            if (remainingValue > 0M)
            {
                texts.Add("额度使用比例:" + remainingValueText);
            }
            else
            {
                texts.Add("");
            }

            if (marginValue > 0M)
            {
                texts.Add(marginValueText);
            }
            else
            {
                texts.Add("");
            }

            this.m_panelDrawing.Texts = (string[])texts.ToArray(typeof(string));
        }

        private void SetPieDisplacements()
        {
            this.m_panelDrawing.SliceRelativeDisplacements = Displacements;
        }

        private void SetColors()
        {
            this.m_panelDrawing.Colors = Colors;
        }

        private void SetToolTips()
        {
            this.m_panelDrawing.ToolTips = ToolTips;
        }

        /// <summary>
        /// Colors match the Values order: the first is the usage slice, the second the remainder.
        /// </summary>
        private Color[] Colors
        {
            get
            {
                ArrayList colors = new ArrayList();
                colors.Add(Color.FromArgb(210, 111, 28));
                colors.Add(Color.FromArgb(125, 157, 56));
                return (Color[])colors.ToArray(typeof(Color));
            }
        }

        /// <summary>
        /// Both slices have zero displacement, so neither is pulled out of the pie.
        /// </summary>
        private float[] Displacements
        {
            get
            {
                ArrayList displacements = new ArrayList();
                displacements.Add(0F);
                displacements.Add(0F);
                return (float[])displacements.ToArray(typeof(float));
            }
        }

        private string[] ToolTips
        {
            get
            {
                ArrayList tooltips = new ArrayList();
                return (string[])tooltips.ToArray(typeof(string));
            }
        }

        public void OnEvent(int nCode)
        {

        }

        /// <summary>
        /// Field 3 of the record body carries the feed message as a string. It is parsed into an
        /// ATSFeedMessage and passed on only when non-empty.
        /// </summary>
        public void ProcessMessage(com.adaptiveMQ2.message.Message msg)
        {
            string strMsg = ((MessageRecord)msg.MessageBody).getString(3);
            LogHelper.Info("CollateralLimitDetailUC2 receive msg:" + strMsg);

            Ats.Message.ATSFeedMessage fieldMsg = new Ats.Message.ATSFeedMessage();
            fieldMsg.FromAniString(strMsg);
            try
            {
                if (!string.IsNullOrEmpty(strMsg))
                {
                    // Waits while the initial fetch holds the lock, so a pushed update is applied
                    // after that snapshot.
                    lock (m_thisLock)
                    {
                        Console.WriteLine("Lock");
                        ProcessData(fieldMsg);
                    }
                }

            }
            catch (Exception e)
            {
                // Errors from ProcessData are written to the console and not passed back to the MQ
                // caller.
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// 停止
        /// </summary>
        public void Stop()
        {
            // Only removes the processor; m_IsSubTopic stays true.
            StopMQ(m_strTopic);
        }

        private void InitTopic()
        {
            // The topic depends on the location parameter, so each location listens on its own
            // collateral-limit topic.
            string strTopic = "ATS." + Brivalin.Quariro.Utils.Constants.LocalParams.LOCATION_PARAM + ".RM.COLLATERALLIMIT";
            LogHelper.Info("Credit Limit MQ topic:" + strTopic);
            m_strTopic = strTopic;
            if (!m_IsSubTopic)
            {
                Subscribe(m_strTopic);
                m_IsSubTopic = true;
            }

        }

        public void UnSubscribe(string topic)
        {
            if (topic == null) return;
            MQManager.GetInstance().UnsubScribe(topic, this);
        }

        public void Subscribe(string topic)
        {
            if (topic == null) return;
            // An empty topic is not subscribed.
            if (!"".Equals(topic))
            {
                MQManager.GetInstance().SubScribe(topic, this);
            }
        }

        public void StopMQ(string topic)
        {
            try
            {
                // Any failure while removing the processor is ignored.
                MQManager.GetInstance().RemoveProcessor(topic, this);
            }
            catch
            {

            }
        }

        private void InitData()
        {
            // The server call runs off the UI thread so Load is not blocked; its result reaches
            // the UI through SetData's BeginInvoke.
            System.Threading.ThreadPool.QueueUserWorkItem((o) => { GetAllCreditLimitThread(); });
        }

        private void InitSetup()
        {
            //请求数据 {{Header}} { { RequestType}  Setup Query Setup} {{Body} {Setup}[rows]}
            try
            {
                // Runs synchronously during Load. Only a "0000" code is read, and every field of
                // every component is scanned, so the last COLLATERALCEF found wins.
                ATSFeedMessage asf = Brivalin.Quariro.Utilities.Administrator.Setup.SetupServer.Select();
                string strCode = asf.GetHeaderField("Code").GetFieldValue();
                string msg = asf.ToXML();
                if (strCode.Equals("0000"))
                {
                    IField field = null;
                    MessageComponent component = null;
                    asf.FirstComponent();
                    while (true)
                    {
                        component = asf.NextComponent();
                        if (component == null)
                            break;
                        // The field cursor restarts for each component before its fields are
                        // walked.
                        asf.First();
                        while (true)
                        {
                            field = asf.Next();
                            if (field == null)
                                break;
                            if (field.GetFieldName().Equals("COLLATERALCEF"))
                            {
                                m_CEF = field.GetFieldValue();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// 获取Limit监控总表
        /// </summary>
        private void GetAllCreditLimitThread()
        {

            try
            {
                // The lock is held across the server call, so MQ messages wait until the snapshot
                // has been processed.
                lock (m_thisLock)
                {
                    //请求数据 {{Header}} { { RequestType}  limit Query limit} {{Body} {limit}[rows]}

                    ATSFeedMessage recMsg = Ats.Pingo.RiskManager.LimitMonitor.CollateralLimit.CollateralLimitMonitorServer.GetCollateralLimit();
                    // Failures are swallowed; the table keeps its placeholders until an MQ message
                    // brings data.
                    ProcessData(recMsg);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 处理MQ来的数据
        /// </summary>
        /// <param name="msg"></param>
        private void ProcessData(ATSFeedMessage msg)
        {
            // Any code other than "0000" leaves the display unchanged.
            string strCode = msg.GetHeaderField("Code").GetFieldValue();
            if (msg.GetHeaderField("Code").GetFieldValue() != "0000")
            {
            }
            else
            {
                LogHelper.Info("Msg:" + msg.ToXML());
                // The loop stops at the first record for this group; CEF is set only on records
                // visited up to that point.
                IList limitNodes = DSKHelper.ATSFeedMessageToObject(msg, typeof(CollateralLimit));
                CollateralLimit limitObj = null;
                foreach (CollateralLimit obj in limitNodes)
                {
                    obj.CEF = m_CEF;
                    if (obj.CounterParty.Equals(groupName))
                    {
                        limitObj = obj;
                        break;
                    }
                }
                if (limitObj != null)
                {
                    this.SetData(limitObj);
                }
            }
        }

        private void SetData(CollateralLimit limit)
        {
            if (limit == null)
                return;
            // BeginInvoke returns at once, so the caller releases the lock before the labels
            // change on the UI thread.
            if (this.InvokeRequired)
            {
                DelegateObj d = new DelegateObj(this.SetData);
                this.BeginInvoke(d, new Object[] { limit });
            }
            else
            {
                // The first record shown fixes the ID; later records must carry the same ID to
                // update the display.
                if (string.IsNullOrEmpty(this.limitId))
                    this.limitId = limit.ID;
                if (this.limitId.Equals(limit.ID))
                {
                    // Skips the update unless InitInterface has already built one value label per
                    // caption.
                    if (this.labels.Count == CollateralLimitDetailUC2.limitInfos.Count)
                    {
                        // Rows 0 and 4 are headings and get no value; rows 1 to 3 get fixed
                        // numbers, not fields of the record.
                        this.labels[0].Text = "";
                        this.labels[1].Text = 1000000.ToString("N2");
                        this.labels[2].Text = 2000000.ToString("N2");
                        this.labels[3].Text = "0";

                        this.labels[4].Text = "";
                        this.labels[5].Text = limit.Credit_Allocation;

                        this.labels[6].Text = limit.Collateral_Market_Value;
                        this.labels[7].Text = limit.TotalCreditAmount;
                        this.labels[8].Text = limit.Impact_Amount;
                        this.labels[9].Text = limit.Profit_Loss;
                        this.labels[10].Text = limit.PreSettlementAmount;

                        decimal totalCredit;
                        // Usage ratio = PreSettlementAmount / TotalCreditAmount × 100, rounded to
                        // 2 places with midpoints away from zero. For example, 250000 / 1000000
                        // gives "25.00%"; a missing, non-numeric or non-positive total shows "0".
                        if (decimal.TryParse(limit.TotalCreditAmount, out totalCredit) && totalCredit > 0M)
                        {
                            this.labels[11].Text = Math.Round(decimal.Parse(limit.PreSettlementAmount) / totalCredit * 100M, 2, MidpointRounding.AwayFromZero) + "%";
                        }
                        else
                        {
                            this.labels[11].Text = "0";
                        }

                        // Reads the ratio back from the label: "25.00%" becomes 0.25 for the
                        // chart, "0" becomes 0, and a parse failure leaves 0.
                        decimal dTemp = 0;

                        try
                        {
                            string value = ((decimal.Parse(this.labels[11].Text.Replace("%", "")) / 100M).ToString()) ?? "";
                            value = value.Replace("%", "");
                            dTemp = Convert.ToDecimal(value);
                        }
                        catch
                        {
                        }
                        this.SetValues(dTemp);
                    }

                }
            }
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only when called from Dispose rather than from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 31);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(334, 308);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // CollateralLimitDetailUC2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "CollateralLimitDetailUC2";
            this.Size = new System.Drawing.Size(334, 339);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.ResumeLayout(false);

        }

        #endregion


    }
}
