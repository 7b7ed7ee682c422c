// Stand-in for the Ats server tasks the rate monitor runs through BaseCommonService: all pairs (P46010101) and all tenors (P46010115)
using System.Linq;
using Ats.Foundation.Message;
using Ats.Message;
using Ats.Model.DalreTor;
using Ats.Model.DataManager.StaticData;

namespace Ats.Server
{
    public static partial class RateMonitorServices
    {
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Start()
        {
            ServersHelper.Register("BaseCommonService", "P46010101", Pairs);
            ServersHelper.Register("BaseCommonService", "P46010115", a => ATSFeedMessage.FromObjects(Store.Instance.Select<DdlnDefTbl>("DdlnDefTbl", null)
                .OrderBy(t => t.SeqNo).Select(t => new { ShortName = t.DdlnNm, Nodays = (int)(t.SeqNo ?? 0) })));
        }

        /// <summary>With INSTRUMENT_SHORTNAME=name the pairs of that price category, else every pair once.</summary>
        static object Pairs(string[] args)
        {
            string category = args.Where(a => a.StartsWith("INSTRUMENT_SHORTNAME=")).Select(a => a.Substring(a.IndexOf('=') + 1)).FirstOrDefault();
            var rows = Store.Instance.Select<PriceCategroyPair>("PriceCategroyPair", null);
            if (category != null) return ATSFeedMessage.FromObjects(rows.Where(p => p.PriceCategroyName == category).OrderBy(p => p.Order));
            return ATSFeedMessage.FromObjects(rows.GroupBy(p => p.PairName).Select(g => new { PairName = g.Key }));
        }
    }
}
