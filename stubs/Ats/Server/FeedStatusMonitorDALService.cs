// Stand-in for the Ats feed status service: subscribed topics get the feed state rows (DtsrStTbl) now and after each change
using System.Collections.Generic;
using System.Linq;
using Ats.Message;
using Ats.Model.Blender;

namespace Ats.Server
{
    public partial class FeedStatusMonitorDALService : DALServer<DtsrStTbl>, Ats.DAL.Interface.Blender.IFeedStatusMonitorDALService
    {
        /// <summary>Topics subscribed, by server id.</summary>
        readonly Dictionary<string, HashSet<string>> topics = new Dictionary<string, HashSet<string>>();

        public FeedStatusMonitorDALService()
        {
            Store.Changed += (table, what) => { if (Store.Key(table) == Store.Key("DtsrStTbl")) PublishAll(); };
        }

        public void SubScribe(string srvId, string[] topics)
        {
            List<string> added;
            lock (this.topics)
            {
                HashSet<string> set;
                if (!this.topics.TryGetValue(srvId ?? "", out set)) this.topics[srvId ?? ""] = set = new HashSet<string>();
                added = (topics ?? new string[0]).Where(t => !string.IsNullOrEmpty(t) && set.Add(t)).ToList();
            }
            foreach (string t in added) Publish(t, States());
        }

        public void UnSubScribe(string srvId, string[] topics)
        {
            lock (this.topics)
            {
                HashSet<string> set;
                if (this.topics.TryGetValue(srvId ?? "", out set))
                    foreach (string t in topics ?? new string[0]) set.Remove(t);
            }
        }

        ATSFeedMessage States()
        {
            return ATSFeedMessage.FromObjects(Store.Select<DtsrStTbl>("DtsrStTbl", null));
        }

        void PublishAll()
        {
            List<string> all;
            lock (topics) all = topics.Values.SelectMany(s => s).Distinct().ToList();
            foreach (string t in all) Publish(t, States());
        }
    }
}
