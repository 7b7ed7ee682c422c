// Stand-in for the platform's manual batch runs: a progress window that starts a batch service and follows its progress messages on the bus
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Ats.DAL.Interface.Admin;
using Ats.DAL.Interface.DataManager.StaticData;
using Ats.Message;
using Ats.Model.Admin;
using Ats.Model.DataManager.StaticData;
using Brivalin.Common.Core;
using Brivalin.Common.UI.ManualBatch.Model;
using Brivalin.Common.UI.ManualBatch.Utils;
using Brivalin.MQ;
using Brivalin.MQ.Imp;
using Brivalin.Quariro.Utils.Constants;
using Brivalin.Quariro.Utils.UI.Dialog;
using Message = com.adaptiveMQ2.message.Message;

namespace Brivalin.Common.UI.ManualBatch.Model
{
    /// <summary>
    /// One progress message of a batch service. The service publishes it on topic MQMessageUtils.TopicPrefix + service name,
    /// as field 3 of a MessageRecord holding an ATSFeedMessage XML with one component (fields SERVICENAME, LOGTYPE, LOGTIME, MESSAGE).
    /// LogType: S started, R running, F finished, E failed.
    /// </summary>
    public partial class ServiceFlowLog
    {
        public string ServiceName { get; set; }
        public string LogType { get; set; }
        public string LogTime { get; set; }
        public string Message { get; set; }
    }
}

namespace Brivalin.Common.UI.ManualBatch.Utils
{
    /// <summary>Control status codes of a batch service's Servicebatch row.</summary>
    public static partial class ServiceBatchControlStatus
    {
        public static readonly string Auto = "A", End = "E", Start = "S", Contine = "C", Run = "R";
    }

    public partial class MQMessageUtils
    {
        public const string TopicPrefix = "MANUALBATCH.";

        /// <summary>The batch service the messages are read for.</summary>
        public string ServerName { get; set; }

        /// <summary>The progress message carried by msg, or null when it is none or belongs to another service.</summary>
        public ServiceFlowLog GetMessages(Message msg)
        {
            var record = msg == null ? null : msg.MessageBody;
            string text = record == null ? null : record.getString(3);
            if (string.IsNullOrEmpty(text)) return null;
            var feed = new ATSFeedMessage();
            try { feed.FromXml(text); } catch (Exception ex) { LogHelper.Warn("Manual batch message not readable: " + ex.Message); return null; }
            if (feed.GetComponentCount() == 0) return null;
            var log = feed.ToObject<ServiceFlowLog>();
            return string.IsNullOrEmpty(ServerName) || string.Equals(log.ServiceName, ServerName, StringComparison.OrdinalIgnoreCase) ? log : null;
        }
    }
}

namespace Brivalin.Common.UI.ManualBatch.MessageProcessor
{
    /// <summary>
    /// Follows one batch service (ServerName): raises MQAllArries for each of its progress messages (on the GUI thread) and, when shown,
    /// lists them under a running progress bar until the service reports F (finished, the window closes) or E (failed).
    /// </summary>
    public partial class CMTMForm : Form, IMessageProcessor
    {
        public delegate void DelMQAllArries(Message msg);
        public event DelMQAllArries MQAllArries;

        readonly ProgressBar bar = new ProgressBar { Dock = DockStyle.Top, Style = ProgressBarStyle.Marquee, Height = 18 };
        readonly ListBox log = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        readonly MQMessageUtils reader = new MQMessageUtils();
        string serverName;

        public CMTMForm()
        {
            Width = 460; Height = 300; StartPosition = FormStartPosition.CenterParent; ShowInTaskbar = false;
            Controls.Add(log);
            Controls.Add(bar);
            CreateHandle();
        }

        /// <summary>The batch service followed; setting it subscribes to its progress topic.</summary>
        public string ServerName
        {
            get { return serverName; }
            set
            {
                if (!string.IsNullOrEmpty(serverName)) MQManager.GetInstance().UnsubScribe(MQMessageUtils.TopicPrefix + serverName, this);
                serverName = value;
                reader.ServerName = value;
                if (!string.IsNullOrEmpty(value)) MQManager.GetInstance().SubScribe(MQMessageUtils.TopicPrefix + value, this);
            }
        }

        /// <summary>The parameters the run is requested with.</summary>
        public string ServerParam { get; set; }
        public string DisplayTitle { get { return Text; } set { Text = value; } }
        public IServicebatchDALServer IServicebatchDALServer { get; set; }
        public IManualServiceBatchDALServer IManualServiceBatchDALServer { get; set; }
        /// <summary>The service's control row read by getServiceBatch (null when there is none).</summary>
        public Servicebatch ServiceBatch { get; private set; }

        IServicebatchDALServer Batches { get { return IServicebatchDALServer ?? (IServicebatchDALServer = SpringHelper.GetObject<IServicebatchDALServer>("IServicebatchDALServer")); } }

        Ats.Foundation.Condition.Condition Key(string name)
        {
            var c = new Ats.Foundation.Condition.Condition { TableName = "Servicebatch" };
            c.AndCondition("Servicename", name);
            c.AndCondition("Processname", "MANUAL_BATCH");
            c.AndCondition("Location", LocalParams.LOCATION_PARAM);
            return c;
        }

        /// <summary>Reads the service's MANUAL_BATCH control row into ServiceBatch.</summary>
        public void getServiceBatch()
        {
            var r = Batches.Select(Key(ServerName));
            ServiceBatch = WebServicesHelper.CheckResult(r.Header) && r.Body != null ? r.Body.FirstOrDefault() : null;
        }

        /// <summary>Writes the control status (Start or Contine) and asks the service to run with ServerParam; false when either is refused.</summary>
        public bool updateBatch(string controlStatus, string name)
        {
            if (name != ServerName) ServerName = name;
            if (!IsHandleCreated) CreateHandle(); // closed after a run, the window has none; this run's messages need one
            var row = ServiceBatch ?? new Servicebatch();
            row.Controlstatus = controlStatus; row.Servicename = name; row.Processname = "MANUAL_BATCH"; row.Location = LocalParams.LOCATION_PARAM;
            row.Updatedate = DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            var saved = ServiceBatch == null ? Batches.Insert(row) : Batches.Update(row, Key(name));
            if (!WebServicesHelper.CheckResult(saved.Header, true)) return false;
            ServiceBatch = row;
            var runner = IManualServiceBatchDALServer ?? (IManualServiceBatchDALServer = SpringHelper.GetObject<IManualServiceBatchDALServer>("IManualServiceBatchDALServer"));
            var req = runner.ReqServiceBatch(new ManualServiceBatchRequest { SERVICENAME = name, PARAMETER = ServerParam, UPDATEDATE = row.Updatedate });
            return WebServicesHelper.CheckResult(req.Header, true);
        }

        public void ProcessMessage(Message msg)
        {
            if (IsDisposed) return;
            BeginInvoke(new Action(() => Arrived(msg)));
        }

        public void OnEvent(int nCode) { }

        void Arrived(Message msg)
        {
            var entry = reader.GetMessages(msg);
            if (entry == null) return;
            log.Items.Add(entry.LogTime + "  " + entry.LogType + "  " + entry.Message);
            if (entry.LogType == "F" || entry.LogType == "E") bar.Style = ProgressBarStyle.Continuous;
            MQAllArries?.Invoke(msg);
            if (entry.LogType == "F" && Visible && Modal) Close();
            if (entry.LogType == "E" && Visible) MsgBox.ErrorMsgBox(Text, entry.Message);
        }

        protected override void OnShown(EventArgs e) { base.OnShown(e); bar.Style = ProgressBarStyle.Marquee; }

        protected override void Dispose(bool disposing)
        {
            if (disposing && !string.IsNullOrEmpty(serverName)) MQManager.GetInstance().UnsubScribe(MQMessageUtils.TopicPrefix + serverName, this);
            base.Dispose(disposing);
        }
    }
}

namespace Brivalin.Plugin.Quariro.Pn.CMTMRevaluation.Utils
{
    public static partial class CMTMFormHelper
    {
        /// <summary>Caption of the revaluation batch windows.</summary>
        public static Brivalin.Quariro.Utils.Public.Objects.LanguageObject DisplayTitle { get; } = new Brivalin.Quariro.Utils.Public.Objects.LanguageObject();
    }

    public static partial class ServiceBatchControlStatus
    {
        public static readonly string Auto = "A", End = "E", Start = "S", Contine = "C", Run = "R";
    }
}

namespace Brivalin.Plugin.Quariro.Pn.CMTMRevaluation.MessageProcessor
{
    /// <summary>The revaluation batch window: the manual batch window captioned by CMTMFormHelper.DisplayTitle.</summary>
    public partial class CMTMForm : Brivalin.Common.UI.ManualBatch.MessageProcessor.CMTMForm
    {
        public CMTMForm() { DisplayTitle = Brivalin.Plugin.Quariro.Pn.CMTMRevaluation.Utils.CMTMFormHelper.DisplayTitle.DisplayCaption; }
    }
}
