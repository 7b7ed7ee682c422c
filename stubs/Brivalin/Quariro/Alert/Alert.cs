// Stand-in for the platform's system messages: the message list (read from the store), the push of new messages on the bus to registered screens, and the detail window
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Ats.Server;
using Brivalin.Common;
using Brivalin.Frame.Alert.Interface;
using Brivalin.MQ;
using Brivalin.MQ.Imp;
using Brivalin.Quariro.Utils.Alert.MsgTip2;
using Message = com.adaptiveMQ2.message.Message;

namespace Brivalin.Frame.Alert.Interface
{
    /// <summary>A screen told of each system message pushed on the bus.</summary>
    public partial interface IAlertMessage
    {
        void ProcessingMQMessage(Message msg);
    }
}

namespace Brivalin.Quariro.Utils.Alert.MsgTip2
{
    /// <summary>A system message (table Sysmessage).</summary>
    public partial class Sysmessage
    {
        public decimal? SysmsgId { get; set; }
        public string Msgcaption { get; set; }
        public string Msgcontent1 { get; set; }
        public string Msgpublisher { get; set; }
        public string Publishdate { get; set; }
        public string MsgTypes { get; set; }
        public string Attachment { get; set; }
        public string LinkType2 { get; set; }
        public string Isread { get; set; }
        public string Updateby { get; set; }
        public string View1 { get; set; }
    }

    public partial class SysMsgEntity : Sysmessage { }

    /// <summary>The window showing the messages opened from the list.</summary>
    public partial class NoteDetialForm : Form
    {
        static NoteDetialForm instance;
        readonly TextBox text = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };

        NoteDetialForm() { Text = "Message"; Width = 480; Height = 320; Controls.Add(text); }

        public static NoteDetialForm Instance { get { return instance == null || instance.IsDisposed ? (instance = new NoteDetialForm()) : instance; } }

        public void AddNoteDetail(Sysmessage m)
        {
            if (m == null) return;
            Text = m.Msgcaption ?? "";
            text.Text = string.Join(Environment.NewLine, new[] { m.Msgcaption, m.Msgpublisher + "  " + m.Publishdate, "", m.Msgcontent1 });
        }
    }
}

namespace Brivalin.Quariro.Utils.Alert
{
    /// <summary>The system messages shown in the message center.</summary>
    public partial class MsgReceiver
    {
        public static MsgReceiver Instance { get; } = new MsgReceiver();

        public List<SysMsgEntity> Messages { get; private set; } = new List<SysMsgEntity>();

        /// <summary>Reads the messages published between the two dates (inclusive; DateTime or date text, null: open), newest first.</summary>
        public void GetMessages(object start, object end)
        {
            DateTime? from = AsDate(start), to = AsDate(end);
            Messages = Store.Instance.Select<SysMsgEntity>("Sysmessage", null)
                .Where(m => { var d = AsDate(m.Publishdate); return d == null || (from == null || d.Value.Date >= from.Value.Date) && (to == null || d.Value.Date <= to.Value.Date); })
                .OrderByDescending(m => m.Publishdate).ToList();
        }

        static DateTime? AsDate(object v)
        {
            if (v is DateTime d) return d;
            string s = Convert.ToString(v);
            if (DateTime.TryParseExact(s, new[] { "yyyyMMdd", "yyyyMMdd HH:mm:ss", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd", "yyyy/MM/dd" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
            return DateTime.TryParse(s, out d) ? d : (DateTime?)null;
        }
    }

    /// <summary>Passes each message published on topic Topic (field 3: the message's feed XML) to the registered screens, on their GUI thread.</summary>
    public partial class AlertHandler : IMessageProcessor
    {
        public const string Topic = "SYSMESSAGE";
        public static AlertHandler Instance { get; } = new AlertHandler();
        readonly List<IAlertMessage> screens = new List<IAlertMessage>();

        public void Registor(IAlertMessage screen)
        {
            lock (screens) { if (screens.Contains(screen)) return; screens.Add(screen); if (screens.Count == 1) MQManager.GetInstance().SubScribe(Topic, this); }
        }

        public void UnRegistor(IAlertMessage screen)
        {
            lock (screens) { if (screens.Remove(screen) && screens.Count == 0) MQManager.GetInstance().UnsubScribe(Topic, this); }
        }

        public void ProcessMessage(Message msg)
        {
            IAlertMessage[] all; lock (screens) all = screens.ToArray();
            foreach (var s in all)
            {
                var c = s as Control;
                if (c != null && c.IsHandleCreated) c.BeginInvoke(new Action(() => s.ProcessingMQMessage(msg)));
                else if (c == null) s.ProcessingMQMessage(msg);
            }
        }

        public void OnEvent(int nCode) { }
    }
}
