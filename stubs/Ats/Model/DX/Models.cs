// Stand-in for the Ats server data classes of Ats.Model.DX
using System;
using System.Collections.Generic;

namespace Ats.Model.DX
{
    /// <summary>Deposit quote of a currency.</summary>
    public partial class Depositquotes
    {
        public string Currency { get; set; }
        public decimal? Bid { get; set; }
        public decimal? Ask { get; set; }
    }
    public partial class DxModuleconfig
    {
        public string Key { get; set; }
        public string Pluginid { get; set; }
        public string Type { get; set; }
        public string UserShortname { get; set; }
        public string Value { get; set; }
    }
    public partial class DxSwapcurve { }
    /// <summary>One tenor (DdlnNm) of a pair's volatility surface: Bid and Ask volatilities in percent.</summary>
    public partial class DxVolsurface
    {
        public string Ccy1depocurve { get; set; }
        public string Ccy2depocurve { get; set; }
        public string Pair { get; set; }
        public string VolsurfaceShortname { get; set; }
        public string DdlnNm { get; set; }
        public decimal? Bid { get; set; }
        public decimal? Ask { get; set; }
    }
    public partial class DxYieldcurveDatakeys { }
    public partial class DxYieldcurveDatavalues
    {
        public string DatakeysShortname { get; set; }
        public string FloatingratesId { get; set; }
        public string Rate { get; set; }
        public string Updatetime { get; set; }
    }
    public partial class DxYieldcurveProperty
    {
        public string Currencies { get; set; }
        public string CurvesShortname { get; set; }
    }
    public partial class FxoDeltaParam
    {
        public decimal Volatility { get; set; }
        public string Pair { get; set; }
        public string Tenor { get; set; }
    }
    public partial class FxoPair
    {
        public string Pair { get; set; }
        public string Volatilitycurve { get; set; }
    }
    public partial class HisVolArgument
    {
        public string FuturesCodeShortname { get; set; }
        public double FuturesNewPrice { get; set; }
        public int[] VolDays { get; set; }
    }
    /// <summary>A closing price of a futures contract on a trade day (yyyyMMdd).</summary>
    public partial class Historicalvol
    {
        public string FuturesCodeShortname { get; set; }
        public string Tradedate { get; set; }
        public decimal Closeprice { get; set; }
    }
    public partial class Historicalvolsetting
    {
        public string Volsample1 { get; set; }
        public string Volsample2 { get; set; }
        public string Volsample3 { get; set; }
        public string Volsample4 { get; set; }
    }
    /// <summary>One point of a cube: option expiry tenor (Expiry, e.g. "1Y"), underlying swap tenor (Tenor, e.g. "5Y"), normal volatility in bp (Vol).</summary>
    public partial class Irvolcube
    {
        public string Currency { get; set; }
        public string VolcubeShortname { get; set; }
        public string Expiry { get; set; }
        public string Tenor { get; set; }
        public string Vol { get; set; }
    }
    public partial class Pairquotes
    {
        public string Pair { get; set; }
        public string Quoteinstrument { get; set; }
    }
}
