// Stand-in for the Ats web-service result check on feed messages
using System.Diagnostics;

namespace Ats.Message
{
    public static partial class WebServicesUtils
    {
        /// <summary>True when the message's header Code is "0000"; otherwise the header message is traced when show is set.</summary>
        public static bool CheckResult(ATSFeedMessage msg, bool show = false)
        {
            var code = msg == null ? null : msg.GetHeaderField("Code");
            bool ok = code != null && code.GetFieldValue() == "0000";
            if (!ok && show)
            {
                var m = msg == null ? null : msg.GetHeaderField("Message");
                Trace.WriteLine("Server error: " + (code == null ? "no reply" : code.GetFieldValue()) + " " + (m == null ? "" : m.GetFieldValue()));
            }
            return ok;
        }
    }
}
