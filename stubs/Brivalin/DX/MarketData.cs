// Stand-in for the platform's option market data (Brivalin.DX.Common.Option.*, Brivalin.Common.Data caches): pairs, volatility surfaces, curves, rates and historical volatility read from the DX tables
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Ats.DAL.Interface.DalreTor;
using Ats.DAL.Interface.DataManager.StaticData;
using Ats.DAL.Interface.DX;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Ats.Model.DalreTor;
using Ats.Model.DataManager.StaticData;
using Ats.Model.DX;
using Brivalin.Common.Calender;
using Brivalin.Common.Core;
using Brivalin.Common.Data;

namespace Brivalin.DX.Common.Option
{
    public partial interface IFxoPair { List<FxoPair> GetAllPairs(); }

    public partial class FxoPairImpl : IFxoPair
    {
        public IFxoPairDALServer IFxoPairDALServer { get; set; }
        public List<FxoPair> GetAllPairs() { return StoreRows.Select(IFxoPairDALServer, "FxoPair"); }
    }
}

namespace Brivalin.DX.Common.Option.VolSurface
{
    public partial interface IVolSurface
    {
        List<DxVolsurface> GetAllVolsurface();
        /// <summary>The pair's surface (its first row), or null.</summary>
        DxVolsurface GetVolsurfaceByPair(string pair);
        /// <summary>At-the-money volatility (fraction) of the pair for the expiry valDate: bid for Buy, ask for Sell, else mid; total variance interpolated between tenors.</summary>
        double GetImpliedVolByPair(string pair, DealDirection dealDirection, string callputFlag, double S, double rd, double rf, double xParam, string baseDate, string valDate, string stickyRule);
        /// <summary>The 10-delta put and call strikes at the surface's first tenor; 0, or -1 when the surface has no row.</summary>
        int GetMinMaxStrikePrice(string shortName, string pair, double s, out double strikeP10P, out double strikeP10C);
    }

    /// <summary>DxVolsurface rows: one per surface, pair and tenor (DdlnNm), with Bid and Ask volatilities in percent.</summary>
    public partial class VolSurfaceImpl : IVolSurface
    {
        public IDxVolsurfaceDALServer IDxVolsurfaceDALServer { get; set; }
        public ICalender ICalender { get; set; }

        public List<DxVolsurface> GetAllVolsurface() { return StoreRows.Select(IDxVolsurfaceDALServer, "DxVolsurface"); }

        public DxVolsurface GetVolsurfaceByPair(string pair) { return GetAllVolsurface().FirstOrDefault(v => StoreRows.Same(v.Pair, pair)); }

        List<Tuple<double, double>> Points(IEnumerable<DxVolsurface> rows, string pair, DateTime start, Func<DxVolsurface, double> vol)
        {
            return rows.Where(r => !string.IsNullOrEmpty(r.DdlnNm)).Select(r => Tuple.Create(
                (ICalender.AdvanceDate(pair, int.Parse(start.ToString("yyyyMMdd")), r.DdlnNm) - start).TotalDays / 365.0, vol(r) / 100)).OrderBy(p => p.Item1).ToList();
        }

        public double GetImpliedVolByPair(string pair, DealDirection dealDirection, string callputFlag, double S, double rd, double rf, double xParam, string baseDate, string valDate, string stickyRule)
        {
            DateTime b = StoreRows.Date(baseDate);
            double t = (StoreRows.Date(valDate) - b).TotalDays / 365.0;
            Func<DxVolsurface, double> vol = dealDirection == DealDirection.Buy || dealDirection == DealDirection.Bid ? (Func<DxVolsurface, double>)(r => (double)(r.Bid ?? 0))
                : dealDirection == DealDirection.Sell || dealDirection == DealDirection.Ask ? r => (double)(r.Ask ?? 0) : r => (double)((r.Bid ?? 0) + (r.Ask ?? 0)) / 2;
            var p = Points(GetAllVolsurface().Where(r => StoreRows.Same(r.Pair, pair)), pair, b, vol);
            if (p.Count == 0) return double.NaN;
            if (t <= p[0].Item1) return p[0].Item2;
            if (t >= p[p.Count - 1].Item1) return p[p.Count - 1].Item2;
            int i = p.FindIndex(x => x.Item1 >= t);
            double w0 = p[i - 1].Item2 * p[i - 1].Item2 * p[i - 1].Item1, w1 = p[i].Item2 * p[i].Item2 * p[i].Item1;
            return Math.Sqrt((w0 + (w1 - w0) * (t - p[i - 1].Item1) / (p[i].Item1 - p[i - 1].Item1)) / t);
        }

        public int GetMinMaxStrikePrice(string shortName, string pair, double s, out double strikeP10P, out double strikeP10C)
        {
            strikeP10P = strikeP10C = double.NaN;
            DateTime today = DateTime.Today;
            var p = Points(GetAllVolsurface().Where(r => StoreRows.Same(r.Pair, pair) && (string.IsNullOrEmpty(shortName) || StoreRows.Same(r.VolsurfaceShortname, shortName))),
                pair, today, r => (double)((r.Bid ?? 0) + (r.Ask ?? 0)) / 2);
            if (p.Count == 0) return -1;
            string expiry = today.AddDays(p[0].Item1 * 365).ToString("yyyyMMdd"), trade = today.ToString("yyyyMMdd");
            var pricing = new FxOptionPricing();
            strikeP10P = pricing.CalStrikeByDelta("Put", s, 10, 0, p[0].Item2, trade, expiry);
            strikeP10C = pricing.CalStrikeByDelta("Call", s, 10, 0, p[0].Item2, trade, expiry);
            return 0;
        }
    }
}

namespace Brivalin.DX.Common.Option.FloatingRates
{
    public partial interface IFloatingRates
    {
        List<Curves> GetAllCurves();
        /// <summary>Rate (fraction) of the curve for the date valDate: its Floatingratesvalues rows (Frdate, Rate in percent) interpolated by date, flat outside.</summary>
        decimal GetFloatingRate(string curveShortName, int baseDate, int valDate);
    }

    public partial class FloatingRatesImpl : IFloatingRates
    {
        public ICurvesDALServer ICurvesDALServer { get; set; }
        public IFloatingratesvaluesDALServer IFloatingratesvaluesDALServer { get; set; }

        public List<Curves> GetAllCurves() { return StoreRows.Select(ICurvesDALServer, "Curves"); }

        public decimal GetFloatingRate(string curveShortName, int baseDate, int valDate)
        {
            var p = StoreRows.Select(IFloatingratesvaluesDALServer, "Floatingratesvalues").Where(r => StoreRows.Same(r.FloatingratesShortname, curveShortName) && !string.IsNullOrEmpty(r.Frdate))
                .Select(r => Tuple.Create(StoreRows.Date(r.Frdate), decimal.Parse(r.Rate, CultureInfo.InvariantCulture) / 100)).OrderBy(x => x.Item1).ToList();
            if (p.Count == 0) throw new ArgumentException("no Floatingratesvalues rows for curve " + curveShortName);
            DateTime d = StoreRows.Date(valDate.ToString(CultureInfo.InvariantCulture));
            if (d <= p[0].Item1) return p[0].Item2;
            if (d >= p[p.Count - 1].Item1) return p[p.Count - 1].Item2;
            int i = p.FindIndex(x => x.Item1 >= d);
            return p[i - 1].Item2 + (p[i].Item2 - p[i - 1].Item2) * (decimal)((d - p[i - 1].Item1).TotalDays / (p[i].Item1 - p[i - 1].Item1).TotalDays);
        }
    }
}

namespace Brivalin.DX.Common.Option.VolCube
{
    public partial interface IIrVolCube { List<Irvolcube> GetAllVolCube(); }

    public partial class IrVolCubeImpl : IIrVolCube
    {
        public IIrvolcubeDALServer IIrvolcubeDALServer { get; set; }
        public List<Irvolcube> GetAllVolCube() { return StoreRows.Select(IIrvolcubeDALServer, "Irvolcube"); }
    }
}

namespace Brivalin.DX.Common.Option.HisVolCurve
{
    /// <summary>Historical volatility from the stored closing prices (Historicalvol rows) of a futures contract.</summary>
    public partial class HisVolImpl
    {
        public IHistoricalvolDALServer IHistoricalvolDALServer { get; set; }

        /// <summary>
        /// Annualised (252 days) standard deviation of the daily log returns of the last VolDays[0] returns of the contract,
        /// with FuturesNewPrice as the latest price when set; in percent (20 = 20%, as the sheets show it in the Vol % cell beside the 5% implied default), 0 with fewer than two returns.
        /// </summary>
        public double GetHisVol(HisVolArgument args)
        {
            var dal = IHistoricalvolDALServer ?? SpringHelper.GetObject<IHistoricalvolDALServer>("IHistoricalvolDALServer");
            var prices = Brivalin.Common.Data.StoreRows.Select(dal, "Historicalvol", "FuturesCodeShortname", args.FuturesCodeShortname)
                .OrderBy(r => r.Tradedate).Select(r => (double)r.Closeprice).Where(p => p > 0).ToList();
            if (args.FuturesNewPrice > 0) prices.Add(args.FuturesNewPrice);
            int days = args.VolDays != null && args.VolDays.Length > 0 && args.VolDays[0] > 0 ? args.VolDays[0] : prices.Count - 1;
            var returns = new List<double>();
            for (int i = Math.Max(1, prices.Count - days); i < prices.Count; i++) returns.Add(Math.Log(prices[i] / prices[i - 1]));
            if (returns.Count < 2) return 0;
            double mean = returns.Average();
            return Math.Sqrt(returns.Sum(r => (r - mean) * (r - mean)) / (returns.Count - 1) * 252) * 100;
        }
    }
}

namespace Brivalin.Common.Data
{
    public partial interface IFloatingratesCache
    {
        /// <summary>The rate (percent) of the currency's curve at the tenor's date from today.</summary>
        decimal GetRate(string ccy, string tenor);
        /// <summary>The Floatingrates rows of the curves of the pair's currencies.</summary>
        List<Floatingrates> getPairShortname(string pair);
    }

    public partial class FloatingratesCache : IFloatingratesCache
    {
        public Brivalin.DX.Common.Option.FloatingRates.IFloatingRates IFloatingRates { get; set; }
        public IFloatingratesDALServer IFloatingratesDALServer { get; set; }
        public ICalender ICalender { get; set; }

        public decimal GetRate(string ccy, string tenor)
        {
            var curve = IFloatingRates.GetAllCurves().FirstOrDefault(c => StoreRows.Same(c.Currencies, ccy));
            if (curve == null) throw new ArgumentException("no curve for " + ccy);
            int today = int.Parse(DateTime.Today.ToString("yyyyMMdd"));
            int date = int.Parse(ICalender.AdvanceDate(ccy, today, tenor).ToString("yyyyMMdd"));
            return IFloatingRates.GetFloatingRate(curve.CurvesShortname, today, date) * 100;
        }

        public List<Floatingrates> getPairShortname(string pair)
        {
            var ccys = (pair ?? "").Split('/', '.');
            var curves = IFloatingRates.GetAllCurves().Where(c => ccys.Any(x => StoreRows.Same(c.Currencies, x))).Select(c => c.CurvesShortname).ToList();
            return StoreRows.Select(IFloatingratesDALServer, "Floatingrates").Where(r => curves.Any(c => StoreRows.Same(c, r.FloatingratesShortname))).ToList();
        }
    }

    public partial interface IDepositquotesCache { Depositquotes GetDepositquotes(string currency); }

    public partial class DepositquotesCache : IDepositquotesCache
    {
        public IDepositquotesDALServer IDepositquotesDALServer { get; set; }
        public Depositquotes GetDepositquotes(string currency) { return StoreRows.Select(IDepositquotesDALServer, "Depositquotes").FirstOrDefault(d => StoreRows.Same(d.Currency, currency)); }
    }

    public partial interface IFxoDeltaParamCache { FxoDeltaParam GetFxoDeltaParam(string ccyPair, string tenor); }

    public partial class FxoDeltaParamCache : IFxoDeltaParamCache
    {
        public IFxoDeltaParamDALServer IFxoDeltaParamDALServer { get; set; }
        public FxoDeltaParam GetFxoDeltaParam(string ccyPair, string tenor)
        {
            return StoreRows.Select(IFxoDeltaParamDALServer, "FxoDeltaParam").FirstOrDefault(d => StoreRows.Same(d.Pair, ccyPair) && StoreRows.Same(d.Tenor, tenor));
        }
    }
}
