// Stand-in for the Ats stop-loss limit service: subscriptions to limits, limit details and market prices, pushed as AtsMsg<object> on subscribing and after each change
using System;
using System.Collections.Generic;
using System.Linq;
using Ats.DAL.Interface.StoplosslimitSvr;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Model.DalreTor;

namespace Ats.Server
{
    /// <summary>
    /// A topic is a table name (Stoplosslimit, Stoplosslimitdetail or MktPrice), optionally followed by "." and a key
    /// (the limit's Id, the detail's StoplosslimitId, the price's PAIR). Subscribing pushes the topic's current rows to
    /// the listeners of LimitPushed (limits, as StoplosslimitForJson), DetailPushed (as StoplosslimitdetailForJson) and
    /// MktPricePushed, and again after each change of its table's rows; unsubscribing forgets the topic.
    /// </summary>
    public partial class StoplosslimitSvrDALServer : DALServer<Stoplosslimit>, IStoplosslimitSvrDALServer
    {
        public delegate void PushHandler(object data);

        public event PushHandler LimitPushed;
        public event PushHandler DetailPushed;
        public event PushHandler MktPricePushed;

        readonly HashSet<string> subscribed = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public StoplosslimitSvrDALServer()
        {
            Store.Changed += (table, what) =>
            {
                List<string> topics;
                lock (subscribed) topics = subscribed.Where(t => Store.Key(t.Split('.')[0]) == Store.Key(table)).ToList();
                foreach (string topic in topics) Send(topic);
            };
        }

        public void subscribeLimitSvr(string[] topics)
        {
            foreach (string topic in topics ?? new string[0])
            {
                lock (subscribed) subscribed.Add(topic);
                Send(topic);
            }
        }

        public void unSubscribeLimitSvr(string[] topics)
        {
            lock (subscribed)
                foreach (string topic in topics ?? new string[0]) subscribed.Remove(topic);
        }

        void Send(string topic)
        {
            int dot = topic.IndexOf('.');
            string table = Store.Key(dot < 0 ? topic : topic.Substring(0, dot));
            string key = dot < 0 ? null : topic.Substring(dot + 1);
            if (table == "stoplosslimit")
                foreach (var row in Rows<Stoplosslimit>("Id", key))
                    LimitPushed?.Invoke(Ok<object>(new StoplosslimitForJson { STOPLOSSLIMIT = row }));
            else if (table == "stoplosslimitdetail")
                foreach (var row in Rows<Stoplosslimitdetail>("StoplosslimitId", key))
                    DetailPushed?.Invoke(Ok<object>(new StoplosslimitdetailForJson { STOPLOSSLIMITDETAIL = row }));
            else if (table == "mktprice")
                foreach (var row in Rows<MktPrice>("PAIR", key))
                    MktPricePushed?.Invoke(Ok<object>(row));
        }

        List<X> Rows<X>(string field, string key) where X : new()
        {
            var c = new Condition { TableName = typeof(X).Name };
            if (!string.IsNullOrEmpty(key)) c.AndCondition(field, key, ConditionOperator.Equal);
            return SelectOf<X>(c);
        }
    }
}
