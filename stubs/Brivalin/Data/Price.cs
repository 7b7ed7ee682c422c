// Stand-in for the platform's price services (Brivalin.Common.Price, .Price.ExtPrice): the rates held in the server stand-in's ExtOfrPrice table, polled or pushed on change
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Ats.DAL.Interface.Pricing;
using Ats.Model.Pricing;
using Brivalin.Common.Calender;
using Brivalin.Common.Data;

namespace Brivalin.Common.Price
{
    /// <summary>Which rate is asked for: Type "01" spot, "02" forward, "03" swap; Instrument = offer group (Ofr_Grpg_Id); Symbol = pair; Date (yyyyMMdd) or Tenor (term code) for forwards.</summary>
    public partial class PriceParas
    {
        public string Type { get; set; }
        public string Instrument { get; set; }
        public string Symbol { get; set; }
        public string Date { get; set; }
        public string Tenor { get; set; }
        public bool IsCache { get; set; }
        public string UserName { get; set; }
        public string UserGroup { get; set; }
        public string UserRole { get; set; }
        public string UserLocation { get; set; }
    }

    public partial interface ISubScribePrice { void OnPrice(OfrRate price); }

    public partial interface IPrice
    {
        /// <summary>The latest rate as bid ("B") and ask ("S") entries, or null when the store holds none.</summary>
        OfrRate GetNewPrice(PriceParas paras);
        /// <summary>Sends the latest rate now and again whenever it changes.</summary>
        void SubScribePrice(PriceParas paras, ISubScribePrice listener);
        void UnSubScribePrice(PriceParas paras, ISubScribePrice listener);
    }

    /// <summary>
    /// Finding a rate in ExtOfrPrice rows: same pair, offer group (when given) and type; a forward by its term code (Trm_Cd) or
    /// value date (Exdat, or a term code's value date from today, spot at two days), a date between two rows getting swap points interpolated by days.
    /// </summary>
    public static partial class PriceRows
    {
        static readonly object sync = new object();
        static readonly List<Action> watchers = new List<Action>();
        static bool hooked;

        public static ExtOfrPrice Find(IExtOfrPriceDALServer dal, ICalender cal, PriceParas p)
        {
            var rows = StoreRows.Select(dal, "ExtOfrPrice").Where(r => StoreRows.Same(r.Ccypair_Engshtnm, (p.Symbol ?? "").Replace(".", "/"))
                && (string.IsNullOrEmpty(p.Instrument) || StoreRows.Same(r.Ofr_Grpg_Id, p.Instrument))
                && (string.IsNullOrEmpty(p.Type) || StoreRows.Same(r.Exrt_Txn_Tpcd, p.Type))).ToList();
            if (p.Type == "01" || string.IsNullOrEmpty(p.Type)) return rows.FirstOrDefault(r => string.IsNullOrEmpty(r.Trm_Cd) && string.IsNullOrEmpty(r.Exdat)) ?? rows.FirstOrDefault();
            if (!string.IsNullOrEmpty(p.Tenor)) return rows.FirstOrDefault(r => StoreRows.Same(r.Trm_Cd, p.Tenor));
            if (string.IsNullOrEmpty(p.Date)) return rows.FirstOrDefault();
            DateTime d = StoreRows.Date(p.Date);
            int today = int.Parse(DateTimeEx.ServerTime.ToString("yyyyMMdd"));
            var at = rows.Where(r => !string.IsNullOrEmpty(r.Exdat) || !string.IsNullOrEmpty(r.Trm_Cd))
                .ToDictionary(r => r, r => string.IsNullOrEmpty(r.Exdat) ? cal.AdvanceDateSimple(p.Symbol, today, r.Trm_Cd, 2) : StoreRows.Date(r.Exdat));
            var dated = at.Keys.OrderBy(r => at[r]).ToList();
            var same = dated.FirstOrDefault(r => at[r] == d);
            if (same != null) return same;
            var lo = dated.LastOrDefault(r => at[r] < d);
            var hi = dated.FirstOrDefault(r => at[r] > d);
            if (lo == null || hi == null) return null;
            double w = (d - at[lo]).TotalDays / (at[hi] - at[lo]).TotalDays;
            var near = w < 0.5 ? lo : hi;
            return new ExtOfrPrice
            {
                Ccypair_Engshtnm = near.Ccypair_Engshtnm, Ofr_Grpg_Id = near.Ofr_Grpg_Id, Exrt_Txn_Tpcd = near.Exrt_Txn_Tpcd, Exdat = d.ToString("yyyyMMdd"),
                Dpnbt = near.Dpnbt, IsValid = lo.IsValid && hi.IsValid, Ofr_Dt = near.Ofr_Dt, Ofr_Tm = near.Ofr_Tm, NDFQUOTETYPE = near.NDFQUOTETYPE, ISNDFCURRENCY = near.ISNDFCURRENCY,
                Spot_Buy_Prc = near.Spot_Buy_Prc, Spot_Sell_Prc = near.Spot_Sell_Prc, Buy_Spreed = near.Buy_Spreed, Sell_Spreed = near.Sell_Spreed,
                HGST_BUY_PRC = near.HGST_BUY_PRC, LWST_BUY_PRC = near.LWST_BUY_PRC,
                Buy_Swppt_Num = Between(lo.Buy_Swppt_Num, hi.Buy_Swppt_Num, w), Sell_Swppt_Num = Between(lo.Sell_Swppt_Num, hi.Sell_Swppt_Num, w)
            };
        }

        static decimal? Between(decimal? a, decimal? b, double w) { return a == null || b == null ? (decimal?)null : a + (b - a) * (decimal)w; }

        /// <summary>Calls check on a pool thread now and after every change of the ExtOfrPrice table; returns the handle to stop it.</summary>
        public static Action Watch(Action check)
        {
            lock (sync)
            {
                if (!hooked)
                {
                    hooked = true;
                    Ats.Server.Store.Instance.Changed += (table, kind) =>
                    {
                        if (Ats.Server.Store.Key(table) != "extofrprice") return;
                        List<Action> all; lock (sync) all = watchers.ToList();
                        foreach (var a in all) ThreadPool.QueueUserWorkItem(o => a());
                    };
                }
                watchers.Add(check);
            }
            ThreadPool.QueueUserWorkItem(o => check());
            return check;
        }

        public static void Unwatch(Action handle) { lock (sync) watchers.Remove(handle); }
    }

    /// <summary>Rates as market-data entries: spot rates give the spot bid/ask prices, forward and swap rates their swap points.</summary>
    public partial class PricingHandler : IPrice
    {
        public IExtOfrPriceDALServer IExtOfrPriceDALServer { get; set; }
        public ICalender ICalender { get; set; }
        readonly Dictionary<Tuple<ISubScribePrice, string>, Action> subs = new Dictionary<Tuple<ISubScribePrice, string>, Action>();

        static string Key(PriceParas p) { return string.Join("|", p.Type, p.Instrument, p.Symbol, p.Date, p.Tenor); }

        public OfrRate GetNewPrice(PriceParas paras)
        {
            var r = PriceRows.Find(IExtOfrPriceDALServer, ICalender, paras);
            if (r == null) return null;
            bool spot = r.Exrt_Txn_Tpcd == "01";
            return new OfrRate
            {
                Dpnbt = r.Dpnbt, Trm_Cd = r.Trm_Cd,
                NOMDEntries = new List<MDEntrie>
                {
                    new MDEntrie { BySlDrc_Cd = "B", Ofr_Prc = spot ? r.Spot_Buy_Prc : r.Buy_Swppt_Num },
                    new MDEntrie { BySlDrc_Cd = "S", Ofr_Prc = spot ? r.Spot_Sell_Prc : r.Sell_Swppt_Num }
                }
            };
        }

        public void SubScribePrice(PriceParas paras, ISubScribePrice listener)
        {
            var key = Tuple.Create(listener, Key(paras));
            string last = null;
            lock (subs)
            {
                if (subs.ContainsKey(key)) return;
                subs[key] = PriceRows.Watch(() =>
                {
                    var rate = GetNewPrice(paras);
                    string now = rate == null ? null : string.Join(";", rate.NOMDEntries.Select(e => e.BySlDrc_Cd + e.Ofr_Prc));
                    lock (key) { if (rate == null || now == last) return; last = now; }
                    listener.OnPrice(rate);
                });
            }
        }

        public void UnSubScribePrice(PriceParas paras, ISubScribePrice listener)
        {
            lock (subs) { Action a; var key = Tuple.Create(listener, Key(paras)); if (subs.TryGetValue(key, out a)) { PriceRows.Unwatch(a); subs.Remove(key); } }
        }
    }
}

namespace Brivalin.Common.Price.ExtPrice
{
    public partial interface ISubScribeExtPrice { void OnPrice(ExtOfrPrice price); }

    public partial interface IExtPrice
    {
        /// <summary>The latest rate row, or null when the store holds none.</summary>
        ExtOfrPrice GetNewPrice(PriceParas paras);
        void SubScribePrice(PriceParas paras, ISubScribeExtPrice listener);
        void UnSubScribePrice(PriceParas paras, ISubScribeExtPrice listener);
        void SubScribePrices(List<PriceParas> paras, ISubScribeExtPrice listener);
        void UnSubScribePrices(List<PriceParas> paras, ISubScribeExtPrice listener);
    }

    public partial class ExtPricingHandler : IExtPrice
    {
        public IExtOfrPriceDALServer IExtOfrPriceDALServer { get; set; }
        public ICalender ICalender { get; set; }
        readonly Dictionary<Tuple<ISubScribeExtPrice, string>, Action> subs = new Dictionary<Tuple<ISubScribeExtPrice, string>, Action>();

        static string Key(PriceParas p) { return string.Join("|", p.Type, p.Instrument, p.Symbol, p.Date, p.Tenor); }

        public ExtOfrPrice GetNewPrice(PriceParas paras) { return PriceRows.Find(IExtOfrPriceDALServer, ICalender, paras); }

        public void SubScribePrice(PriceParas paras, ISubScribeExtPrice listener)
        {
            var key = Tuple.Create(listener, Key(paras));
            string last = null;
            lock (subs)
            {
                if (subs.ContainsKey(key)) return;
                subs[key] = PriceRows.Watch(() =>
                {
                    var p = GetNewPrice(paras);
                    string now = p == null ? null : string.Join(";", p.Spot_Buy_Prc, p.Spot_Sell_Prc, p.Buy_Swppt_Num, p.Sell_Swppt_Num, p.Buy_Spreed, p.Sell_Spreed, p.IsValid, p.Ofr_Dt, p.Ofr_Tm);
                    lock (key) { if (p == null || now == last) return; last = now; }
                    listener.OnPrice(p);
                });
            }
        }

        public void UnSubScribePrice(PriceParas paras, ISubScribeExtPrice listener)
        {
            lock (subs) { Action a; var key = Tuple.Create(listener, Key(paras)); if (subs.TryGetValue(key, out a)) { PriceRows.Unwatch(a); subs.Remove(key); } }
        }

        public void SubScribePrices(List<PriceParas> paras, ISubScribeExtPrice listener) { foreach (var p in paras) SubScribePrice(p, listener); }

        public void UnSubScribePrices(List<PriceParas> paras, ISubScribeExtPrice listener) { foreach (var p in paras) UnSubScribePrice(p, listener); }
    }
}

namespace Brivalin.Common.Price
{
    public partial interface ISymbol
    {
        List<string> GetAllSymbol();
        int GetDps(string symbol);
        int GetFwdDps(string symbol);
        int GetFwdswaptospotadjPctg(string symbol);
    }

    /// <summary>Pair precision as the YG pair service gives it (the YgPair table); GetDps of a pair not there (none chosen yet) is 0.</summary>
    public partial class PairSymbol : ISymbol
    {
        public Brivalin.Common.YG.BaseData.IYGPair IYGPair { get; set; }

        public List<string> GetAllSymbol() { return IYGPair.GetPairs().Select(p => p.Shortname).ToList(); }
        public int GetDps(string symbol) { return IYGPair.GetPairByShortName((symbol ?? "").Replace(".", "/")) == null ? 0 : IYGPair.GetDps(symbol); }
        public int GetFwdDps(string symbol) { return IYGPair.GetFwdDps(symbol); }
        public int GetFwdswaptospotadjPctg(string symbol) { return IYGPair.GetFwdswaptospotadjPctg(symbol); }
    }

    public partial interface IRic
    {
        /// <summary>The instrument code (RIC) of a price key "type|instrument|pair|date": pair letters, "=", type, instrument.</summary>
        string GetRicByKey(string key);
    }

    public partial class PricingRic : IRic
    {
        public string GetRicByKey(string key)
        {
            var k = (key ?? "").Split('|');
            return k.Length < 3 ? key : k[2].Replace("/", "").Replace(".", "") + "=" + k[0] + "." + k[1];
        }
    }
}

namespace Brivalin.Common.YG.RateInternal.DataConvert
{
    public static partial class PriceHelper
    {
        /// <summary>The key of a price: "type|instrument|pair|date".</summary>
        public static string GetKey(string type, string instrument, string pair, string date) { return string.Join("|", type, instrument, pair, date ?? ""); }
    }
}
