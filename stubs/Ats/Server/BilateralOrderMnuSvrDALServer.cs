// Stand-in for the Ats bilateral order menu server: its order topic subscriptions
using System.Collections.Generic;
using System.Linq;
using Ats.DAL.Interface.BilateralOrderSvr;

namespace Ats.Server
{
    /// <summary>Holds the menu topics a client subscribed (unsubscribing with no topic drops them all).</summary>
    public partial class BilateralOrderMnuSvrDALServer : IBilateralOrderMnuSvrDALServer
    {
        readonly HashSet<string> topics = new HashSet<string>();

        public string[] Topics { get { lock (topics) return topics.ToArray(); } }

        public void SubScribeBilateralOrderSvr(string[] topics)
        {
            lock (this.topics) foreach (var t in topics ?? new string[0]) this.topics.Add(t);
        }

        public void UnSubScribeBilateralOrderSvr(string[] topics)
        {
            lock (this.topics)
            {
                if (topics == null || topics.Length == 0) this.topics.Clear();
                else foreach (var t in topics) this.topics.Remove(t);
            }
        }
    }
}
