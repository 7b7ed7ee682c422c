// Stand-in for the Ats bilateral order servers: order topic subscriptions and quote status requests
using System.Collections.Generic;
using System.Linq;
using Ats.DAL.Interface.BilateralOrderSvr;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Model.MO.Message;

namespace Ats.Server
{
    /// <summary>
    /// Holds the order topics a client subscribed (unsubscribing with no topic drops them all); a quote
    /// status request is kept as the QuoteStatusReport row of its QuoteReqID and answered with it.
    /// </summary>
    public partial class BilateralOrderSvrDALServer : DALServer<QuoteStatusReport>, IBilateralOrderSvrDALServer
    {
        readonly HashSet<string> topics = new HashSet<string>();

        /// <summary>The topics subscribed so far.</summary>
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

        public AtsMsg<QuoteStatusReport> commonReq(QuoteStatusReport req)
        {
            return Run(() =>
            {
                if (req == null || string.IsNullOrEmpty(req.QuoteReqID)) return Fail<QuoteStatusReport>("QuoteReqID is empty");
                var c = new Condition { TableName = "QuoteStatusReport" };
                c.AndCondition("QuoteReqID", req.QuoteReqID, ConditionOperator.Equal);
                lock (Store.SyncRoot)
                {
                    if (Store.Update("QuoteStatusReport", req, c) == 0) Store.Insert("QuoteStatusReport", req);
                    return Ok(Store.Select<QuoteStatusReport>("QuoteStatusReport", c).First());
                }
            });
        }
    }
}
