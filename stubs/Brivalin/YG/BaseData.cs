// Stand-in for the platform's YG reference data (Brivalin.Common.YG.BaseData): pairs, terms, currencies and symbols read from the YgPair, YgTerm, YgCurrency, YgSymbolRt and YgSymbolFxRt tables
using System;
using System.Collections.Generic;
using System.Linq;
using Ats.DAL.Interface.YG;
using Ats.Model.YG;
using Brivalin.Common.Data;

namespace Brivalin.Common.YG.BaseData
{
    public partial interface IYGPair
    {
        List<YgPair> GetPairs();
        /// <summary>The pair row with this short name (e.g. "USD/CNY"), or null.</summary>
        YgPair GetPairByShortName(string shortName);
        /// <summary>Decimal places of the spot price (YgPair.Nodecimal).</summary>
        int GetDps(string pair);
        /// <summary>Decimal places of the forward points (YgPair.FwdDispDps).</summary>
        int GetFwdDps(string pair);
        /// <summary>Power of ten turning forward points into a price difference (YgPair.FwdswaptospotadjPctg).</summary>
        int GetFwdswaptospotadjPctg(string pair);
        /// <summary>Power of ten turning points into a spot price difference (YgPair.PointtospotadjPctg).</summary>
        int GetpointTospotadjPctg(string pair);
        /// <summary>Quotation unit of the pair: amount2 = amount1 x price / quotation (YgPair.Quotation).</summary>
        int GetQuotation(string pair);
    }

    /// <summary>Pairs of the YgPair table; a pair that is not there makes the getters throw.</summary>
    public partial class YGPairImpl : IYGPair
    {
        public IYgPairDALServer IYgPairDALServer { get; set; }

        public List<YgPair> GetPairs() { return StoreRows.Select(IYgPairDALServer, "YgPair"); }

        public YgPair GetPairByShortName(string shortName) { return GetPairs().FirstOrDefault(p => StoreRows.Same(p.Shortname, shortName)); }

        YgPair Pair(string pair)
        {
            var p = GetPairByShortName((pair ?? "").Replace(".", "/"));
            if (p == null) throw new ArgumentException("no YgPair row for " + pair);
            return p;
        }

        public int GetDps(string pair) { return Convert.ToInt32(Pair(pair).Nodecimal); }
        public int GetFwdDps(string pair) { return Convert.ToInt32(Pair(pair).FwdDispDps); }
        public int GetFwdswaptospotadjPctg(string pair) { return Convert.ToInt32(Pair(pair).FwdswaptospotadjPctg); }
        public int GetpointTospotadjPctg(string pair) { return Convert.ToInt32(Pair(pair).PointtospotadjPctg); }
        public int GetQuotation(string pair) { return Convert.ToInt32(Pair(pair).Quotation); }
    }

    public partial interface IYGTerm
    {
        /// <summary>The terms (tenors) of the YgTerm table.</summary>
        List<YgTerm> GetTerms();
    }

    public partial class YGTermImpl : IYGTerm
    {
        public IYgTermDALServer IYgTermDALServer { get; set; }

        public List<YgTerm> GetTerms() { return StoreRows.Select(IYgTermDALServer, "YgTerm"); }
    }

    public partial interface IYGCurrency
    {
        List<YgCurrency> GetCurrencys();
    }

    public partial class YGCurrencyImpl : IYGCurrency
    {
        public IYgCurrencyDALServer IYgCurrencyDALServer { get; set; }

        public List<YgCurrency> GetCurrencys() { return StoreRows.Select(IYgCurrencyDALServer, "YgCurrency"); }
    }

    public partial interface IYGSymbolGroup { }

    public partial class YGSymbolGroupImp : IYGSymbolGroup { }

    public partial interface IYGSymbolRtCache
    {
        /// <summary>Every symbol of the YgSymbolRt table.</summary>
        List<YgSymbolRt> selectAllSymbol();
        /// <summary>The symbols the signed-in user may trade: the YgSymbolRt rows the server holds for this session.</summary>
        List<YgSymbolRt> selectAllSymbolOfPerssion();
        YgSymbolRt selectBySymbolID(decimal symbolId);
        /// <summary>The FX settings row (YgSymbolFxRt) of a symbol id.</summary>
        YgSymbolFxRt selectBySymbolId(string symbolId);
        /// <summary>The symbol row of a pair code (YgSymbolRt.Symbol, e.g. "USD/CNY"), or null.</summary>
        YgSymbolRt selectBySymbol_C(string symbol);
        List<YgSymbolRt> selectSymbolListBySymbolGroupId(decimal? symbolGroupId);
        /// <summary>The symbols of a symbol group, the id as the symbol rows hold it (text).</summary>
        List<YgSymbolRt> selectSymbolListBySymbolGroupId(string symbolGroupId);
    }

    public partial class YGSymbolRtCache : IYGSymbolRtCache
    {
        public IYgSymbolRtDALServer IYgSymbolRtDALServer { get; set; }
        public IYgSymbolFxRtDALServer IYgSymbolFxRtDALServer { get; set; }

        public List<YgSymbolRt> selectAllSymbol() { return StoreRows.Select(IYgSymbolRtDALServer, "YgSymbolRt"); }

        public List<YgSymbolRt> selectAllSymbolOfPerssion() { return selectAllSymbol(); }

        public YgSymbolRt selectBySymbolID(decimal symbolId) { return selectAllSymbol().FirstOrDefault(s => Convert.ToDecimal(s.SymbolId) == symbolId); }

        public YgSymbolFxRt selectBySymbolId(string symbolId)
        {
            return StoreRows.Select(IYgSymbolFxRtDALServer, "YgSymbolFxRt").FirstOrDefault(s => StoreRows.Same(Convert.ToString(s.SymbolId), symbolId));
        }

        public YgSymbolRt selectBySymbol_C(string symbol) { return selectAllSymbol().FirstOrDefault(s => StoreRows.Same(s.Symbol, symbol)); }

        public List<YgSymbolRt> selectSymbolListBySymbolGroupId(decimal? symbolGroupId)
        {
            return selectAllSymbol().Where(s => s.SymbolGroupId != null && Convert.ToDecimal(s.SymbolGroupId) == symbolGroupId).ToList();
        }

        public List<YgSymbolRt> selectSymbolListBySymbolGroupId(string symbolGroupId)
        {
            return selectAllSymbol().Where(s => s.SymbolGroupId != null && s.SymbolGroupId.Trim() == (symbolGroupId ?? "").Trim()).ToList();
        }
    }
}
