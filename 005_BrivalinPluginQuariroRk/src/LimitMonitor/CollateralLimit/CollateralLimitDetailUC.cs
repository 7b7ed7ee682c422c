/*
 * Shows the collateral-limit figures for the logged-in user's group as a grid of caption and value
 * labels above a two-slice pie chart. On Load it reads a CEF setting from the setup server, builds
 * the grid and chart, fetches the current limits on a thread-pool thread, and subscribes to an MQ
 * topic for pushed updates. The initial fetch and each pushed message both go through ProcessData
 * under m_thisLock. ProcessData picks the record whose counterparty equals the group name and
 * hands it to SetData, which moves to the UI thread. SetData keeps the first limit ID it sees and
 * ignores records with any other ID; Stop removes this processor from the topic.
 */
using Ats.Pingo.RiskManager.LimitMonitor.CollateralLimit;
using Brivalin.Common;
using Brivalin.Frame.Utils;
using Brivalin.MQ;
using Brivalin.MQ.Imp;
using Brivalin.Quariro.Utilities.Administrator.Setup;
using Brivalin.Quariro.Utils.Constants;
using Brivalin.Plugin.Imp;
using Brivalin.UI.PieChartControl;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Ats.Message;
using Ats.Pingo;

namespace Brivalin.Plugin.Quariro.Rk.LimitMonitor.CollateralLimit
{
    public partial class CollateralLimitDetailUC : IPluginDevImpl, IMessageProcessor
	{
        /// <summary>
        /// Built in code by InitializeChart rather than by the designer, and placed in the last
        /// table row spanning two columns.
        /// </summary>
        private PieChartControl m_panelDrawing;
        private TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Value labels in the same order as limitInfos; SetData writes them by index, so their
        /// count must equal the number of captions.
        /// </summary>
        private List<LabelControl> labels = null;
        /// <summary>
        /// Serializes ProcessData between the thread-pool fetch and MQ callbacks so the two sources
        /// never update at the same time.
        /// </summary>
        private object m_thisLock = new object();
        private string groupName = "";
        /// <summary>
        /// Makes InitTopic subscribe only once, even if Load runs again.
        /// </summary>
        private bool m_IsSubTopic = false;
        private string m_strTopic = "";
        /// <summary>
        /// Empty until the first SetData call; after that only records carrying this ID change the
        /// display.
        /// </summary>
        private string limitId = "";
        /// <summary>
        /// Defaults to "1" and is replaced by InitSetup when the setup data has a COLLATERALCEF
        /// field; it is copied onto parsed records in ProcessData.
        /// </summary>
        private string m_CEF = "1";

        /// <summary>
        /// Row captions; caption i pairs with labels[i] in SetData, so a new caption needs a
        /// matching assignment there.
        /// </summary>
        private static List<string> limitInfos = new List<string>() { "交易额度总量:",
                "资金余额:",
                "授信总额:" ,
                "本金金额:",
                "昨日盈亏:",
                "期限敞口:",
                "未交割风险信用敞口:",
                "可开仓本金金额:",
                "剩余履约保证:",
				 "履约净值:",
                "履约保证缺口:"
        };
        public CollateralLimitDetailUC()
        {
            InitializeComponent();
            labels = new List<LabelControl>();
            ThemeAndMainColor.ThemeChanged += ThemeAndMainColor_ThemeChanged;
            // Calling the handler directly applies the current theme at construction instead of
            // waiting for the first theme change.
            ThemeAndMainColor_ThemeChanged(null, null);
            this.Load += CollateralLimitDetailUC_Load;
        }

        /// <summary>
        /// The order matters: groupName and m_CEF must be set before data arrives, and
        /// InitInterface must create the value labels before InitData's queued fetch reaches
        /// SetData, or SetData's count check would skip the update.
        /// </summary>
        private void CollateralLimitDetailUC_Load(object sender, EventArgs e)
        {
            groupName = LocalEnv.UserInfo.GroupName;
            InitSetup();
            InitInterface();
            InitData();
            InitTopic();
        }
        /// <summary>
        /// Column 0 gets the captions, column 1 gets value labels that start at "0.00", and the
        /// chart goes in the extra row below both.
        /// </summary>
        private void InitInterface()
        {
            InitializeChart();

            int count = limitInfos.Count;
            InitTableLayoutPanel(count);

            int column = 0;
            string labelName = "";
            for (int rowindex = 0; rowindex < count; rowindex++)
            {
                // Names join column and row without a separator, e.g. column 0, row 10 gives
                // "label010".
                labelName = "label" + column.ToString() + rowindex.ToString();
                LabelControl top = CreateLabel(labelName);
                top.Text = limitInfos[rowindex];
                tableLayoutPanel1.Controls.Add(top, column, rowindex);
            }
            column++;
            for (int rowindex = 0; rowindex < count; rowindex++)
            {
                labelName = "label" + column.ToString() + rowindex.ToString();
                LabelControl lbClose = CreateLabel(labelName);
                tableLayoutPanel1.Controls.Add(lbClose, column, rowindex);

                labels.Add(lbClose);
                lbClose.Text = "0.00";
            }
            // Row index count is the final percent-sized row that InitTableLayoutPanel adds after
            // the caption rows.
            tableLayoutPanel1.Controls.Add(m_panelDrawing, 0, count);
            tableLayoutPanel1.SetColumnSpan(m_panelDrawing, 2);
        }
        private void ThemeAndMainColor_ThemeChanged(object sender, StyleEventArgs e)
        {
            Brivalin.UI.CRateControl.CStyle.ChangedStyle(ThemeAndMainColor.Theme);
        }

        /// <summary>
        /// Creates count rows of 20 pixels and one 100% row that takes the leftover height for the
        /// chart; with 11 captions that is 12 rows and 220 pixels of text.
        /// </summary>
        private void InitTableLayoutPanel(int count)
        {
            tableLayoutPanel1.RowStyles.Clear();
            tableLayoutPanel1.RowCount = count + 1;
            for (int rowIndex = 0; rowIndex < count; rowIndex++)
            {
                tableLayoutPanel1.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));

            }
            tableLayoutPanel1.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 100F));

        }
        private LabelControl CreateLabel(string name)
        {
            LabelControl lbl = new LabelControl();
            lbl.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            lbl.AutoSizeMode = LabelAutoSizeMode.None;
            lbl.Dock = System.Windows.Forms.DockStyle.Fill;

            lbl.Location = new Point(3, 3);
            lbl.Name = name;

            lbl.Size = new Size(161, 20);
            lbl.TabIndex = 0;
            return lbl;
        }
        #region 饼状图
        private void InitializeChart()
        {
            m_panelDrawing = new PieChartControl();
            m_panelDrawing.BackColor = Color.Transparent;
            m_panelDrawing.Name = "m_panelDrawing";
            m_panelDrawing.ToolTips = null;
            m_panelDrawing.ForeColor = Color.White;
            // Seeds the chart with a two-slice value so it has data and texts before the first
            // limit arrives.
            this.SetValues(0.0023M);
            this.SetPieDisplacements();
            this.SetColors();
            m_panelDrawing.LeftMargin = 50;
            m_panelDrawing.RightMargin = 50;
            m_panelDrawing.TopMargin = 5;
            m_panelDrawing.BottomMargin = 5;
            m_panelDrawing.FitChart = true;
            m_panelDrawing.SliceRelativeHeight = 0.3F;
            m_panelDrawing.InitialAngle = 30;
            m_panelDrawing.EdgeLineWidth = 0;
            m_panelDrawing.Dock = System.Windows.Forms.DockStyle.Fill;
            m_panelDrawing.RightToLeft = RightToLeft.Yes;
            m_panelDrawing.EdgeColorType = EdgeColorType.SimilarToSliceColor;
            m_panelDrawing.ShadowStyle = ShadowStyle.Edge;
        }

        /// <summary>
        /// Clamps the ratio to [0, 1], rounds it to four places, and uses it as the gap slice with
        /// the remainder as the second slice. For example, 0.1234 gives slices 0.1234 and 0.8766,
        /// with P0 texts of about 12 and 88 percent; 1.5 is clamped to 1, leaving a remainder of 0.
        /// </summary>
        private void SetValues(decimal margin)
        {
            if (margin > 1)
            {
                margin = 1;
            }
            if (margin < 0)
            {
                margin = 0;
            }
            decimal margin0 = Math.Round(margin, 4);
            decimal margin1 = 1 - margin0;
            ArrayList objs = new ArrayList();
            objs.Add(margin0);
            objs.Add(margin1);
            m_panelDrawing.Values = (decimal[])objs.ToArray(typeof(decimal));
            #region 图例文字
            ArrayList strTxts = new ArrayList();
            string s1 = string.Format("{0:P0}", margin0);
            string s2 = string.Format("{0:P0}", margin1);
            // A slice whose value is zero gets an empty string as its text, so the Texts array
            // stays the same length as Values.
            if (margin0 > 0)
            {
                strTxts.Add("履约保证"+"\n"+"缺口比例:"+s1);
            }
            else
            {
                strTxts.Add("");
            }
            if (margin1 > 0)
            {
                strTxts.Add(s2 ?? "");
            }
            else
            {
                strTxts.Add("");
            }
            m_panelDrawing.Texts = (string[])strTxts.ToArray(typeof(string));

            #endregion
        }

        private void SetPieDisplacements()
        {
            m_panelDrawing.SliceRelativeDisplacements = Displacements;
        }

        private void SetColors()
        {
            m_panelDrawing.Colors = Colors;
        }

        private void SetToolTips()
        {
            m_panelDrawing.ToolTips = ToolTips;
        }

        /// <summary>
        /// One colour per slice, in Values order: the first for the gap, the second for the
        /// remainder.
        /// </summary>
        private Color[] Colors
        {
            get
            {
                ArrayList objs = new ArrayList();
                objs.Add(Color.FromArgb(210, 111, 28));
                objs.Add(Color.FromArgb(125, 157, 56));
                return (Color[])objs.ToArray(typeof(Color));
            }
        }

        /// <summary>
        /// Both slices use a displacement of zero.
        /// </summary>
        private float[] Displacements
        {
            get
            {
                ArrayList objs = new ArrayList();
                objs.Add(0F);
                objs.Add(0F);
                return (float[])objs.ToArray(typeof(float));
            }
        }

        private string[] ToolTips
        {
            get
            {
                ArrayList objs = new ArrayList();
                return (string[])objs.ToArray(typeof(string));
            }
        }
        #endregion

        public void OnEvent(int nCode)
        {
        }
        /// <summary>
        /// The payload is the string in field 3 of the message record; it is parsed and handled
        /// under m_thisLock, and any exception is written to the console and dropped.
        /// </summary>
        public void ProcessMessage(com.adaptiveMQ2.message.Message msg)
        {
            string sMsg = ((com.adaptiveMQ2.message.MessageRecord)(msg.MessageBody)).getString((short)3);
            LogHelper.Info("CollateralLimitDetailUC receive msg:" + sMsg);
            ATSFeedMessage feedMsg = new ATSFeedMessage();
            feedMsg.FromAniString(sMsg);
            try
            {
                if (!string.IsNullOrEmpty(sMsg))
                {
                    lock (m_thisLock){

                        Console.WriteLine("Lock");
                        ProcessData(feedMsg);
                    }
                }
            }catch(Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }
        public void Stop()
        {
            StopMQ(m_strTopic);
        }

        /// <summary>
        /// The topic includes the location parameter, so each location subscribes to its own
        /// collateral-limit stream.
        /// </summary>
        private void InitTopic()
        {
            string topicKey = "ATS." + LocalParams.LOCATION_PARAM + ".RM.COLLATERALLIMIT";
            LogHelper.Info("Credit Limit MQ topic:" + topicKey);
            m_strTopic = topicKey;
            if (!m_IsSubTopic)
            {
                Subscribe(m_strTopic);
                m_IsSubTopic = true;
            } 
        }
        /// <summary>
        /// A null topic is ignored.
        /// </summary>
        public void UnSubscribe(string topic)
        {
            if (topic == null)
            {
                return;
            }
            MQManager.GetInstance().UnsubScribe(topic, this);
        }
        /// <summary>
        /// A null or empty topic is ignored, so no subscription is made.
        /// </summary>
        public void Subscribe(string topic)
        {
            if (topic == null)
            {
                return;
            }
            if (!"".Equals(topic))
            {
                Brivalin.MQ.MQManager.GetInstance().SubScribe(topic, this);
            }
        }
        /// <summary>
        /// Removes this processor from the topic; any exception from the MQ manager is discarded,
        /// so this method does not throw from that call.
        /// </summary>
        public void StopMQ(string topic)
        {
            try
            {
                Brivalin.MQ.MQManager.GetInstance().RemoveProcessor(topic, this);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Runs the server fetch off the UI thread; SetData later marshals the result back with
        /// BeginInvoke.
        /// </summary>
        private void InitData()
        {
            ThreadPool.QueueUserWorkItem((o) =>
            {
                GetAllCreditLimitThread();
            });
        }

        /// <summary>
        /// Runs synchronously on the UI thread during Load and scans the fields of every component
        /// for COLLATERALCEF, so the last match wins. A non-"0000" code or an exception leaves
        /// m_CEF at "1".
        /// </summary>
        private void InitSetup()
        {
            try
            {
                ATSFeedMessage feedMessage = SetupServer.Select();
                string Code = feedMessage.GetHeaderField("Code").GetFieldValue();
                string dataString = feedMessage.ToXML();

                if (Code.Equals("0000"))
                {
                    IField field = null;
                    MessageComponent component = null;
                    feedMessage.FirstComponent();

                    while ((component = feedMessage.NextComponent()) != null)
                    {
                        feedMessage.First();

                        while ((field = feedMessage.Next()) != null)
                        {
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
        /// Lets SetData post itself back onto the UI thread.
        /// </summary>
        delegate void DelegateObj(CollateralLimit limit);
        /// <summary>
        /// Holds the lock across the server call and processing, so an MQ message arriving
        /// meanwhile waits; any failure is silently discarded.
        /// </summary>
        private void GetAllCreditLimitThread()
        {
            try
            {
                lock (m_thisLock)
                {
                    ATSFeedMessage returnMessage = CollateralLimitMonitorServer.GetCollateralLimit();

                    ProcessData(returnMessage);
                }
            }
            catch
            {
               
            }
        }
        /// <summary>
        /// Ignores messages whose header Code is not "0000". Records are converted to
        /// CollateralLimit and stamped with m_CEF until the first one whose CounterParty equals
        /// groupName; the loop stops there, and if no record matches nothing is displayed.
        /// </summary>
        private void ProcessData(ATSFeedMessage msg)
        {
            string Code = msg.GetHeaderField("Code").GetFieldValue();
            if (msg.GetHeaderField("Code").GetFieldValue() != "0000")
            {
                return;
            }
            LogHelper.Info("Msg:" + msg.ToXML());

            IList collateralLimits = DSKHelper.ATSFeedMessageToObject(msg, typeof(CollateralLimit));

            CollateralLimit limit = null;
            foreach (CollateralLimit item in collateralLimits)
            {
                item.CEF = m_CEF;
                if (item.CounterParty.Equals(groupName))
                {
                    limit = item;
                    break;
                }
            }

            if (limit != null)
            {
                SetData(limit);   
            }
        }
        private void SetData(CollateralLimit limit) 
        {
            if (limit == null) return;
            // On a worker thread the call is posted with BeginInvoke and returns at once; the
            // UI-thread invocation does the actual work.
            if (this.InvokeRequired)
            {
                DelegateObj delegateObj = new DelegateObj(SetData);
                this.BeginInvoke(delegateObj, new object[] { limit });
            }
            else
            {
                // The first record shown fixes limitId for the lifetime of the control.
                if (string.IsNullOrEmpty(limitId))
                {
                    limitId = limit.ID;
                }
                if (limitId.Equals(limit.ID))
                {
                    // Skips the update if the value labels have not all been created yet.
                    if (labels.Count == limitInfos.Count)
                    {
                        labels[0].Text = limit.TotalCreditAmount;
                        labels[1].Text = limit.Collateral_Market_Value;
                        labels[2].Text = limit.Credit_Allocation;
                        labels[3].Text = limit.Principal_Amount;
                        labels[4].Text = limit.Profit_Loss;
                        labels[5].Text = limit.Impact_Amount;
                        labels[6].Text = limit.PreSettlementAmount;
                        labels[7].Text = limit.RemainCreditLimit;
                        labels[8].Text = limit.RemainMargin;
                        labels[9].Text = limit.CurrentCreditAmount; 
                        labels[10].Text = limit.BondGap; 

                        // GAPPercent such as "12.5%" becomes 0.125; a null or unparsable value is
                        // caught and leaves 0, so the chart shows no gap slice.
                        decimal value = 0;
                        try
                        {
                            string percent = limit.GAPPercent;
                            percent = percent.Replace("%", "");
                            value = Convert.ToDecimal(percent) / 100;
                        }
                        catch
                        {
                            
                        }
                        SetValues(value);
                    }
                }
            }   
        }

    }
}
