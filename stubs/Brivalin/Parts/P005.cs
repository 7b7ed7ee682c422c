// Stand-in for platform pieces the risk plug-in (005) uses: setup values, caches, filters, the manual-batch progress dialog, the pie chart
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ats.Message;
using Ats.Model.DataManager.StaticData;
using Ats.Pingo;
using Condition = Ats.Foundation.Condition.Condition;

namespace Brivalin.Common.Core
{
    /// <summary>Marks a property the container fills (by its name); IsUseObjectMother false: no shared default object.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public partial class DependencyAttribute : Attribute
    {
        public bool IsUseObjectMother { get; set; }
    }
}

namespace Brivalin.Plugin.Imp
{
    /// <summary>The host's format request handed to a screen's SetFormat.</summary>
    public partial class FormateObject { }
}

namespace Brivalin.Quariro.Utilities.Administrator.Setup
{
    /// <summary>The system setup values (table Setup: ACTIVEMONITOR, NEAREXCESS, SMALLEXCESS, COLLATERALWARNING, COLLATERALCEF ...).</summary>
    public static partial class SetupServer
    {
        public static ATSFeedMessage Select() { return PingoFeed.Rows("Setup", null); }
    }
}

namespace Brivalin.Quariro.Utils.Managers
{
    /// <summary>The tables the client caches.</summary>
    public enum CacheTables { Folder, Customer, TBL_SYS_PRTCONFIG, DYAFFOLDER, PI_BRANCH, PI_CURRENCY, PI_PAIR, PriceCategroy, ARRANGEMENT_SPOT }

    /// <summary>Cached server tables as feed messages, read once from the server and kept.</summary>
    public partial class DBCacheManager
    {
        public static readonly DBCacheManager Instance = new DBCacheManager();
        readonly Dictionary<CacheTables, ATSFeedMessage> cache = new Dictionary<CacheTables, ATSFeedMessage>();

        /// <summary>The server table behind each cache (the others are named as the cache).</summary>
        static string TableOf(CacheTables t)
        {
            switch (t)
            {
                case CacheTables.TBL_SYS_PRTCONFIG: case CacheTables.PI_PAIR: return "Pair";
                case CacheTables.DYAFFOLDER: return "Folder";
                case CacheTables.PI_BRANCH: return "Branches";
                case CacheTables.PI_CURRENCY: return "Currency";
                default: return t.ToString();
            }
        }

        /// <summary>A fresh copy of the cached message of the table (loaded on first use).</summary>
        public object GetCacheDate(CacheTables table)
        {
            ATSFeedMessage m;
            lock (cache)
            {
                if (!cache.TryGetValue(table, out m) || m.GetHeaderField("Code").GetFieldValue() != "0000")
                    cache[table] = m = PingoFeed.Rows(TableOf(table), null);
            }
            var copy = new ATSFeedMessage();
            copy.FromXml(m.ToXML());
            return copy;
        }
    }
}

namespace Brivalin.Quariro.Utils.Handlers
{
    public partial class AuthorisedConstants
    {
        /// <summary>The data filter the settings give the module/key pair (permission element's condition attribute), "" when none.</summary>
        public string PerCondition(string module, string key)
        {
            var p = Brivalin.Common.LocalEnv.Entries("permission").FirstOrDefault(e => string.Equals((string)e.Attribute("module"), module, StringComparison.OrdinalIgnoreCase)
                && string.Equals((string)e.Attribute("action"), key, StringComparison.OrdinalIgnoreCase));
            return p == null ? "" : ((string)p.Attribute("condition") ?? "");
        }
    }

    /// <summary>Checks pushed records against a data filter (a DataView row filter over the record's fields).</summary>
    public partial class AuthorisedFilterHandler
    {
        static readonly AuthorisedFilterHandler instance = new AuthorisedFilterHandler();
        public static AuthorisedFilterHandler Instance() { return instance; }

        /// <summary>True when there is no filter or every record of the message meets it.</summary>
        public bool IsAuthorised(string xml, string filter, string recordPath)
        {
            if (string.IsNullOrWhiteSpace(filter)) return true;
            var m = new ATSFeedMessage();
            m.FromXml(xml);
            foreach (var c in m.Components)
            {
                var t = new DataTable();
                foreach (var f in c.Fields) if (!t.Columns.Contains(f.GetFieldName())) t.Columns.Add(f.GetFieldName());
                t.Rows.Add(c.Fields.GroupBy(f => f.GetFieldName()).Select(g => (object)g.First().GetFieldValue()).ToArray());
                if (t.Select(filter).Length == 0) return false;
            }
            return true;
        }
    }
}

namespace Brivalin.Quariro.Utils.Constants
{
    public static partial class LocalParams
    {
        /// <summary>The host settings' param values.</summary>
        public static PluginsParam PLUGINS_PARAM { get { return new PluginsParam(); } }
    }

    public partial class PluginsParam
    {
        /// <summary>&lt;params&gt;&lt;param name=".." value=".." /&gt;...&lt;/params&gt;</summary>
        public string ToXML()
        {
            return new System.Xml.Linq.XElement("params", Brivalin.Common.LocalEnv.Entries("param")).ToString(System.Xml.Linq.SaveOptions.DisableFormatting);
        }
    }
}

namespace Brivalin.Common.UI.ManualBatch.Model
{
    /// <summary>One step of a manual batch as the server pushes it.</summary>
    public partial class ServiceFlowLog
    {
        public string ServiceName { get; set; }
        /// <summary>"S" started, "F" finished, "E" failed.</summary>
        public string LogType { get; set; }
        public string Header { get; set; }
        public string Info { get; set; }
        public string LogTime { get; set; }
    }
}

namespace Brivalin.Common.UI.ManualBatch.Utils
{
    /// <summary>One-letter control status codes of a manual batch row.</summary>
    public partial class ServiceBatchControlStatus
    {
        public static readonly string Auto = "A";
        public static readonly string End = "E";
        public static readonly string Start = "S";
        public static readonly string Contine = "C";
        public static readonly string Run = "R";
    }

    /// <summary>Reads the batch flow logs the server pushes.</summary>
    public partial class MQMessageUtils
    {
        /// <summary>Only logs of this service are read.</summary>
        public string ServerName { get; set; }

        /// <summary>The flow log in the message (field 3), or null when it is none or of another service.</summary>
        public Brivalin.Common.UI.ManualBatch.Model.ServiceFlowLog GetMessages(com.adaptiveMQ2.message.Message msg)
        {
            var body = msg == null ? null : msg.MessageBody;
            string text = body == null ? null : body.getString(3);
            if (string.IsNullOrEmpty(text)) return null;
            var feed = new ATSFeedMessage();
            feed.FromAniString(text);
            var log = feed.Components.Count == 0 ? null : ATSFeedMessage.ToObject<Brivalin.Common.UI.ManualBatch.Model.ServiceFlowLog>(feed.Components[0]);
            if (log == null || log.LogType == null) return null;
            return string.IsNullOrEmpty(ServerName) || string.Equals(ServerName, log.ServiceName, StringComparison.OrdinalIgnoreCase) ? log : null;
        }
    }
}

namespace Brivalin.Common.UI.ManualBatch.MessageProcessor
{
    using Brivalin.Common.UI.ManualBatch.Utils;
    using Ats.DAL.Interface.DataManager.StaticData;

    /// <summary>
    /// The manual batch dialog: keeps the service's control row (table Servicebatch, process MANUAL_BATCH, this
    /// location), lists the steps the server pushes on ATS.&lt;location&gt;.MANUALBATCH.&lt;service&gt; and raises
    /// MQAllArries for each (also while not shown). Shown, it runs a progress bar until the batch ends.
    /// </summary>
    public partial class CMTMForm : DevExpress.XtraEditors.XtraForm
    {
        public delegate void DelMQAllArries(com.adaptiveMQ2.message.Message msg);
        public event DelMQAllArries MQAllArries;

        readonly ProgressBar bar = new ProgressBar { Dock = DockStyle.Top, Style = ProgressBarStyle.Marquee, Height = 22 };
        readonly ListBox steps = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        readonly Button close = new Button { Dock = DockStyle.Bottom, Text = "关闭 Close", Height = 28 };
        string serverName, topic;
        readonly Action<com.adaptiveMQ2.message.Message> onMessage;

        public CMTMForm()
        {
            Text = "Manual batch";
            Size = new Size(460, 260);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(steps); Controls.Add(bar); Controls.Add(close);
            close.Click += (s, e) => Close();
            onMessage = Received;
        }

        /// <summary>The batch service (Servicebatch.Servicename); setting it subscribes to the service's steps.</summary>
        public string ServerName
        {
            get { return serverName; }
            set
            {
                if (topic != null) com.adaptiveMQ2.LocalBus.Unsubscribe(topic, onMessage);
                serverName = value;
                topic = "ATS." + Brivalin.Quariro.Utils.Constants.LocalParams.LOCATION_PARAM + ".MANUALBATCH." + value;
                com.adaptiveMQ2.LocalBus.Subscribe(topic, onMessage);
            }
        }

        /// <summary>The parameter the next run gets (Servicebatch.Parameter).</summary>
        public string ServerParam { get; set; }
        public string DisplayTitle { get { return Text; } set { Text = value; } }
        public IServicebatchDALServer IServicebatchDALServer { get; set; }
        /// <summary>The control row as last read (null before getServiceBatch, or when the service has none).</summary>
        public Servicebatch ServiceBatch { get; private set; }

        IServicebatchDALServer Dal
        {
            get { return IServicebatchDALServer ?? (IServicebatchDALServer = Brivalin.Common.Core.SpringHelper.GetObject<IServicebatchDALServer>("IServicebatchDALServer")); }
        }

        Condition Key(string name)
        {
            var c = new Condition { TableName = "Servicebatch" };
            c.AndCondition("Servicename", name).AndCondition("Processname", "MANUAL_BATCH").AndCondition("Location", Brivalin.Quariro.Utils.Constants.LocalParams.LOCATION_PARAM);
            return c;
        }

        /// <summary>Reads the service's control row into ServiceBatch.</summary>
        public void getServiceBatch()
        {
            var msg = Dal.Select(Key(serverName));
            if (Brivalin.Common.WebServicesHelper.CheckResult(msg.Header, false))
                ServiceBatch = msg.Body == null ? null : msg.Body.FirstOrDefault();
        }

        /// <summary>Sets the control row of the service to the status with ServerParam ("S"/"C" start it); false when the server refuses.</summary>
        public bool updateBatch(string status, string name)
        {
            if (!string.IsNullOrEmpty(name) && name != serverName) ServerName = name;
            var po = new Servicebatch
            {
                Servicename = serverName, Processname = "MANUAL_BATCH", Location = Brivalin.Quariro.Utils.Constants.LocalParams.LOCATION_PARAM,
                Controlstatus = status, Parameter = ServerParam, Startmethod = "M", Updatedate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
            };
            getServiceBatch();
            var reply = ServiceBatch == null ? Dal.Insert(po) : Dal.Update(po, Key(serverName));
            bool ok = Brivalin.Common.WebServicesHelper.CheckResult(reply.Header, true);
            if (ok) { bar.Style = ProgressBarStyle.Marquee; close.Enabled = true; getServiceBatch(); }
            return ok;
        }

        void Received(com.adaptiveMQ2.message.Message msg)
        {
            var log = new MQMessageUtils { ServerName = serverName }.GetMessages(msg);
            if (log == null) return;
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke((Action)(() =>
                {
                    steps.Items.Add(log.LogTime + "  " + log.Header + (string.IsNullOrEmpty(log.Info) ? "" : ": " + log.Info));
                    if (log.LogType == "F" || log.LogType == "E") { bar.Style = ProgressBarStyle.Continuous; bar.Value = bar.Maximum; }
                }));
            }
            var h = MQAllArries;
            if (h != null) h(msg);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && topic != null) { com.adaptiveMQ2.LocalBus.Unsubscribe(topic, onMessage); topic = null; }
            base.Dispose(disposing);
        }
    }
}

namespace Brivalin.Plugin.Quariro.Pn.CMTMRevaluation
{
    /// <summary>The revaluation batch dialog's title (Chinese and English captions).</summary>
    public partial class CMTMTitle
    {
        public string CNCaption { get; set; }
        public string ENCaption { get; set; }
    }
}

namespace Brivalin.Plugin.Quariro.Pn.CMTMRevaluation.Utils
{
    /// <summary>Settings shared by the revaluation batch dialogs.</summary>
    public static partial class CMTMFormHelper
    {
        public static readonly Brivalin.Plugin.Quariro.Pn.CMTMRevaluation.CMTMTitle DisplayTitle = new Brivalin.Plugin.Quariro.Pn.CMTMRevaluation.CMTMTitle();
    }

    public partial class ServiceBatchControlStatus : Brivalin.Common.UI.ManualBatch.Utils.ServiceBatchControlStatus { }
}

namespace Brivalin.Plugin.Quariro.Pn.CMTMRevaluation.MessageProcessor
{
    /// <summary>The revaluation batch dialog: the manual batch dialog titled by CMTMFormHelper.DisplayTitle.</summary>
    public partial class CMTMForm : Brivalin.Common.UI.ManualBatch.MessageProcessor.CMTMForm
    {
        public CMTMForm()
        {
            var t = Brivalin.Plugin.Quariro.Pn.CMTMRevaluation.Utils.CMTMFormHelper.DisplayTitle;
            string title = Brivalin.Frame.Language.LanguageHandler.CurrentLanguage == Brivalin.Frame.Language.LanguageEnum.Chinese ? t.CNCaption : t.ENCaption;
            if (!string.IsNullOrEmpty(title)) DisplayTitle = title;
        }
    }
}

namespace Brivalin.UI.CRateControl
{
    /// <summary>Colours of the platform's rate and summary controls for the current theme.</summary>
    public partial class CStyle
    {
        public static Color ForeColor = Color.Black;
        public static Color BackColor = Color.White;

        /// <summary>"black" gives light text on dark, any other theme dark text on light.</summary>
        public static void ChangedStyle(string theme)
        {
            bool black = string.Equals(theme, "black", StringComparison.OrdinalIgnoreCase);
            ForeColor = black ? Color.White : Color.Black;
            BackColor = black ? Color.FromArgb(45, 45, 48) : Color.White;
        }
    }
}

namespace Brivalin.UI.PieChartControl
{
    public enum EdgeColorType { SystemColor, SurfaceColor, SingleColor, SimilarToSliceColor, DarkerThanSliceColor, LighterThanSliceColor }
    public enum ShadowStyle { None, Edge, Solid }

    /// <summary>A pie of Values (slices in Colors, labels from Texts) drawn inside the margins.</summary>
    public partial class PieChartControl : Panel
    {
        public PieChartControl() { DoubleBuffered = true; ResizeRedraw = true; }

        decimal[] values = new decimal[0];
        public decimal[] Values { get { return values; } set { values = value ?? new decimal[0]; Invalidate(); } }
        public string[] Texts { get; set; }
        public string[] ToolTips { get; set; }
        public Color[] Colors { get; set; }
        public float[] SliceRelativeDisplacements { get; set; }
        public float LeftMargin { get; set; }
        public float RightMargin { get; set; }
        public float TopMargin { get; set; }
        public float BottomMargin { get; set; }
        public bool FitChart { get; set; }
        public float SliceRelativeHeight { get; set; }
        public float InitialAngle { get; set; }
        public float EdgeLineWidth { get; set; }
        public EdgeColorType EdgeColorType { get; set; }
        public ShadowStyle ShadowStyle { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            decimal total = values.Sum();
            float w = Width - LeftMargin - RightMargin, h = Height - TopMargin - BottomMargin;
            float d = Math.Min(w, h);
            if (total <= 0 || d <= 4) return;
            var rect = new RectangleF(LeftMargin + (w - d) / 2, TopMargin + (h - d) / 2, d, d);
            float angle = InitialAngle;
            for (int i = 0; i < values.Length; i++)
            {
                float sweep = (float)(values[i] / total) * 360f;
                Color c = Colors != null && Colors.Length > 0 ? Colors[i % Colors.Length] : (i % 2 == 0 ? Color.SteelBlue : Color.LightGray);
                using (var b = new SolidBrush(c)) e.Graphics.FillPie(b, rect.X, rect.Y, rect.Width, rect.Height, angle, sweep);
                string text = Texts != null && i < Texts.Length ? Texts[i] : null;
                if (!string.IsNullOrEmpty(text) && sweep > 0)
                {
                    double mid = (angle + sweep / 2) * Math.PI / 180;
                    var size = e.Graphics.MeasureString(text, Font);
                    float x = rect.X + d / 2 + (float)Math.Cos(mid) * d / 3 - size.Width / 2, y = rect.Y + d / 2 + (float)Math.Sin(mid) * d / 3 - size.Height / 2;
                    using (var b = new SolidBrush(ForeColor)) e.Graphics.DrawString(text, Font, b, x, y);
                }
                angle += sweep;
            }
        }
    }
}

namespace Brivalin.Plugin.Quariro.DealCapture.FxOption.DAL
{
    /// <summary>The spot deals' data access as the option deal capture names it.</summary>
    public partial interface ISpotdealsDALServer : Ats.DAL.Interface.DealCapture.ISpotdealsDALServer { }
    public partial class SpotdealsDALServer : Ats.Server.SpotdealsDALServer, ISpotdealsDALServer { }
}

namespace Brivalin.Plugin.Quariro.DealManager.DealLog.Model
{
    /// <summary>A counterparty as the deal log lists it.</summary>
    public partial class Customer
    {
        public string Shortname { get; set; }
        public string Name { get; set; }
        public string Location { get; set; }
    }
}

namespace Brivalin.Plugin.Quariro.DealManager.DealLog.Utils
{
    public static partial class DSKHelper
    {
        public static IList<T> ATSFeedMessageToObject<T>(ATSFeedMessage msg) where T : new() { return msg == null ? new List<T>() : msg.ToObjects<T>(); }
    }
}
