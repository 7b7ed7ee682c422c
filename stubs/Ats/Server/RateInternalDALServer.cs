// Stand-in for the Ats server's internal rate service: day statistics of a quote, history blobs, rate topic subscriptions
using System.Collections.Generic;
using System.Linq;
using Ats.Foundation.Message;
using Ats.Model.Pricing;
using Ats.Model.QuotationAnalysis;

namespace Ats.Server
{
    public partial class RateInternalDALServer : Ats.DAL.Interface.RateIntenal.IRateInternalDALServer
    {
        readonly HashSet<string> topics = new HashSet<string>();

        /// <summary>The topics subscribed so far (the server pushes their rates on the bus).</summary>
        public string[] Topics { get { lock (topics) return topics.ToArray(); } }

        /// <summary>The stored day statistics (RateStatistic rows) of the RIC's pair: the RIC less its "=..." suffix, slashes ignored.</summary>
        public AtsMsg<List<RateStatistic>> Request(string ric, string instrGrpId)
        {
            string pair = (ric ?? "").Split('=')[0].Replace("/", "").Replace(".", "");
            var rows = Store.Instance.Select<RateStatistic>("RateStatistic", null)
                .Where(r => (r.CCYPAIR_ENGSHTNM ?? "").Replace("/", "").Replace(".", "") == pair).ToList();
            return new AtsMsg<List<RateStatistic>>(AtsMsg<object>.Success, rows.Count + " row(s)", rows);
        }

        public void SubScribeRate(string[] topic)
        {
            lock (topics) foreach (var t in topic ?? new string[0]) topics.Add(t);
        }

        public void UnSubScribeRate(string[] topic)
        {
            lock (topics) foreach (var t in topic ?? new string[0]) topics.Remove(t);
        }

        /// <summary>The stored history blob of the condition's symbol (CedaObject rows), or null when none is stored.</summary>
        public CedaObject requestHistoryData(ConditionParam condition)
        {
            return Store.Instance.Select<CedaObject>("CedaObject", null).FirstOrDefault();
        }
    }
}
