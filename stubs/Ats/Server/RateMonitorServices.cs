// Stand-in for the Ats server tasks the rate monitor runs through BaseCommonService: all pairs (P46010101), all tenors (P46010115), the RICs of the categories' pairs (P46010102), price commands (P46010103), arithmetics (P46010104), the shown pairs (P46010105); and its prices on the bus (CALPUB.<ric>)
using System.Collections.Generic;
using System.Linq;
using Ats.Foundation.Message;
using Ats.Message;
using Ats.Model.DalreTor;
using Ats.Model.DataManager.StaticData;
using Ats.Model.Pricing;

namespace Ats.Server
{
    /// <summary>What the monitor stored for a category's pair, tenor and symbol type: spreads (points added to the feed's bid and ask) and status (V started, I stopped).</summary>
    public partial class RateMonitorQuote
    {
        public string Instrument { get; set; }
        public string Pair { get; set; }
        public string Tenor { get; set; }
        public string SymbolType { get; set; }
        public decimal BidSpread { get; set; }
        public decimal AskSpread { get; set; }
        public string Status { get; set; }
        public string Ric { get { return (Pair ?? "").Replace("/", "") + "=" + Instrument + "." + Tenor + "." + SymbolType; } }
    }

    /// <summary>A pricing arithmetic (rule) of a price category.</summary>
    public partial class RateArithmetic
    {
        public string ShortName { get; set; }
        public string Name { get; set; }
        public string InstrumentShortName { get; set; }
        public string CalculationType { get; set; }
    }

    public static partial class RateMonitorServices
    {
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Start()
        {
            ServersHelper.Register("BaseCommonService", "P46010101", Pairs);
            ServersHelper.Register("BaseCommonService", "P46010115", a => ATSFeedMessage.FromObjects(Store.Instance.Select<DdlnDefTbl>("DdlnDefTbl", null)
                .OrderBy(t => t.SeqNo).Select(t => new { ShortName = t.DdlnNm, Nodays = (int)(t.SeqNo ?? 0) })));
            ServersHelper.Register("BaseCommonService", "P46010102", a => ATSFeedMessage.FromObjects(Quotes().Select(q => new { Symbol = q.Pair, Period = q.Tenor, q.Ric,
                Instrument_shortName = q.Instrument, Currency = q.Pair.Split('/')[0], Currency2 = q.Pair.Split('/').Last(), q.SymbolType })));
            ServersHelper.Register("BaseCommonService", "P46010103", Command);
            ServersHelper.Register("BaseCommonService", "P46010104", a => ATSFeedMessage.FromObjects(Store.Instance.Select<RateArithmetic>("RateArithmetic", null)
                .Where(r => r.InstrumentShortName == Arg(a, "INSTRUMENT_SHORTNAME"))));
            ServersHelper.Register("BaseCommonService", "P46010105", UsedPairs);
            Store.Instance.Changed += (table, what) => { if (Store.Key(table) == Store.Key("ExtOfrPrice")) Publish(Quotes()); };
        }

        static string Arg(string[] args, string name)
        {
            return args.Where(a => a.StartsWith(name + "=")).Select(a => a.Substring(a.IndexOf('=') + 1)).FirstOrDefault();
        }

        /// <summary>With INSTRUMENT_SHORTNAME=name the pairs of that price category, else every pair once.</summary>
        static object Pairs(string[] args)
        {
            string category = Arg(args, "INSTRUMENT_SHORTNAME");
            var rows = Store.Instance.Select<PriceCategroyPair>("PriceCategroyPair", null);
            if (category != null) return ATSFeedMessage.FromObjects(rows.Where(p => p.PriceCategroyName == category).OrderBy(p => p.Order));
            return ATSFeedMessage.FromObjects(rows.GroupBy(p => p.PairName).Select(g => new { PairName = g.Key }));
        }

        /// <summary>Every category pair's spot, and its forward and swap of each tenor, with what is stored for it (else no spread, stopped).</summary>
        static List<RateMonitorQuote> Quotes()
        {
            var stored = Store.Instance.Select<RateMonitorQuote>("RateMonitorQuote", null);
            var tenors = Store.Instance.Select<DdlnDefTbl>("DdlnDefTbl", null).OrderBy(t => t.SeqNo).Select(t => t.DdlnNm).ToList();
            return Store.Instance.Select<PriceCategroyPair>("PriceCategroyPair", null).SelectMany(p => new[] { new { Tenor = "SPOT", Type = "SPOT" } }
                .Concat(tenors.SelectMany(t => new[] { new { Tenor = t, Type = "FWD" }, new { Tenor = t, Type = "SWAP" } }))
                .Select(s => stored.FirstOrDefault(q => q.Instrument == p.PriceCategroyName && q.Pair == p.PairName && q.Tenor == s.Tenor && q.SymbolType == s.Type)
                    ?? new RateMonitorQuote { Instrument = p.PriceCategroyName, Pair = p.PairName, Tenor = s.Tenor, SymbolType = s.Type, Status = "I" })).ToList();
        }

        /// <summary>
        /// A price command on the quotes of INSTRUMENT (PAIR as EUR/USD or EUR.USD; PAIR, TENOR, SYMBOLTYPE empty: all): OPTION 0/1 moves bid and ask up/down by STEP,
        /// 2/3 widens/narrows them by STEP, 4/6 stops, 5/7 starts, 8/9 drops the spreads, 10 makes the quoted bid (TYPE B) or ask (A) VALUE.
        /// The quotes are stored, published and answered.
        /// </summary>
        static object Command(string[] args)
        {
            string pair = (Arg(args, "PAIR") ?? "").Replace(".", "/"), tenor = Arg(args, "TENOR"), type = Arg(args, "SYMBOLTYPE"), option = Arg(args, "OPTION");
            decimal step, value;
            decimal.TryParse(Arg(args, "STEP"), out step);
            decimal.TryParse(Arg(args, "VALUE"), out value);
            List<RateMonitorQuote> all, hit;
            lock (Store.Instance.SyncRoot)
            {
                all = Quotes();
                var prices = Store.Instance.Select<ExtOfrPrice>("ExtOfrPrice", null);
                hit = all.Where(q => q.Instrument == Arg(args, "INSTRUMENT") && (string.IsNullOrEmpty(pair) || q.Pair == pair)
                    && (string.IsNullOrEmpty(tenor) || q.Tenor == tenor) && (string.IsNullOrEmpty(type) || q.SymbolType == type)).ToList();
                foreach (var q in hit)
                {
                    switch (option)
                    {
                        case "0": q.BidSpread += step; q.AskSpread += step; break;
                        case "1": q.BidSpread -= step; q.AskSpread -= step; break;
                        case "2": q.BidSpread -= step; q.AskSpread += step; break;
                        case "3": q.BidSpread += step; q.AskSpread -= step; break;
                        case "4": case "6": q.Status = "I"; break;
                        case "5": case "7": q.Status = "V"; break;
                        case "8": case "9": q.BidSpread = q.AskSpread = 0; break;
                        case "10":
                            int dps; decimal unit; var feed = Feed(q, prices, out dps, out unit);
                            if (Arg(args, "TYPE") == "B" && feed[0] != null) q.BidSpread = (value - feed[0].Value) / unit;
                            if (Arg(args, "TYPE") == "A" && feed[1] != null) q.AskSpread = (value - feed[1].Value) / unit;
                            break;
                    }
                }
                Store.Instance.UpdateBatch("RateMonitorQuote", all.Where(q => q.Status == "V" || q.BidSpread != 0 || q.AskSpread != 0).ToList(), null);
            }
            Publish(hit);
            return ATSFeedMessage.FromObjects(hit);
        }

        /// <summary>PAIRS (comma-separated, in order) become the shown pairs of INSTRUMENT_SHORTNAME, the category's others hidden; answers its pairs.</summary>
        static object UsedPairs(string[] args)
        {
            string category = Arg(args, "INSTRUMENT_SHORTNAME");
            var shown = (Arg(args, "PAIRS") ?? "").Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries).ToList();
            lock (Store.Instance.SyncRoot)
            {
                var rows = Store.Instance.Select<PriceCategroyPair>("PriceCategroyPair", null);
                rows.AddRange(shown.Where(s => !rows.Any(p => p.PriceCategroyName == category && p.PairName == s))
                    .Select(s => new PriceCategroyPair { PairName = s, PriceCategroyName = category }));
                foreach (var p in rows.Where(p => p.PriceCategroyName == category))
                {
                    p.IsShow = shown.Contains(p.PairName) ? "1" : "0";
                    if (shown.Contains(p.PairName)) p.Order = shown.IndexOf(p.PairName);
                }
                Store.Instance.UpdateBatch("PriceCategroyPair", rows, null);
                return ATSFeedMessage.FromObjects(rows.Where(p => p.PriceCategroyName == category).OrderBy(p => p.Order));
            }
        }

        /// <summary>The feed's bid and ask of a quote (ExtOfrPrice: spot price, or the tenor's forward/swap points; nulls when none), its decimals and the size of a spread point.</summary>
        static decimal?[] Feed(RateMonitorQuote q, List<ExtOfrPrice> prices, out int dps, out decimal unit)
        {
            bool spot = q.SymbolType == "SPOT";
            string code = spot ? "01" : q.SymbolType == "FWD" ? "02" : "03";
            var r = prices.FirstOrDefault(x => x.Ccypair_Engshtnm == q.Pair && x.Exrt_Txn_Tpcd == code
                && (spot ? string.IsNullOrEmpty(x.Trm_Cd) && string.IsNullOrEmpty(x.Exdat) : x.Trm_Cd == q.Tenor));
            dps = r == null ? 4 : (int)(r.Dpnbt ?? 4);
            unit = spot ? 1m / (decimal)System.Math.Pow(10, dps) : 1m;
            if (r == null) return new decimal?[2];
            return spot ? new[] { r.Spot_Buy_Prc, r.Spot_Sell_Prc } : new[] { r.Buy_Swppt_Num, r.Sell_Swppt_Num };
        }

        /// <summary>
        /// Each quote on CALPUB.&lt;ric&gt;: the feed's bid and ask as fields 23/26, with the stored spreads added as 22/25,
        /// the spreads 3303/3296, decimals 2099, status 0.
        /// </summary>
        static void Publish(List<RateMonitorQuote> quotes)
        {
            var prices = Store.Instance.Select<ExtOfrPrice>("ExtOfrPrice", null);
            foreach (var q in quotes)
            {
                int dps; decimal unit;
                var feed = Feed(q, prices, out dps, out unit);
                var body = new com.adaptiveMQ2.message.MessageRecord();
                body.setString(0, q.Status);
                body.set(3303, q.BidSpread);
                body.set(3296, q.AskSpread);
                body.setInt(2099, dps);
                if (feed[0] != null) { body.set(23, feed[0].Value); body.set(22, feed[0].Value + q.BidSpread * unit); }
                if (feed[1] != null) { body.set(26, feed[1].Value); body.set(25, feed[1].Value + q.AskSpread * unit); }
                com.adaptiveMQ2.LocalBus.Publish(new com.adaptiveMQ2.message.Message("CALPUB." + q.Ric, body));
            }
        }
    }
}
