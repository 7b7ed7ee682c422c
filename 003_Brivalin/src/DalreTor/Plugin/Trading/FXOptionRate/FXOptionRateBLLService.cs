/*
 * Gives trading code one facade over many separately set dependencies: symbols, calendar date
 * rolling, pricing, deposit and delta caches, tenor codes, floating rates, volatility surfaces and
 * currency pair data. Nearly every method forwards its arguments to one dependency and returns
 * that result unchanged. The list-returning methods differ: they turn a null result into an empty
 * list. SelectAll also logs and swallows any exception. The class keeps no state of its own beyond
 * these dependency references.
 */
using Brivalin.Common;
using Brivalin.Common.Calender;
using Brivalin.Common.Core;
using Brivalin.Common.Data;
using Brivalin.Common.Price;
using Brivalin.DX.Common.Option.FloatingRates;
using Brivalin.DX.Common.Option;
using Brivalin.DX.Common.Option.VolSurface;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Ats.DAL.Interface.DX;
using Ats.DAL.Interface.StaticData;
using Ats.DAL.Interface.DalreTor.StaticData;
using Ats.Foundation.Message;
using Ats.Model.DX;
using Ats.Model.Pricing;
using Ats.Model.DalreTor;
using Ats.Model;
using System;
using System.Collections.Generic;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionRate
{
    public class FXOptionRateBLLService : BaseBLLService, IFXOptionRateBLLService
    {
        /// <summary> 存放base存款的缓存缓存 </summary>
        public IDepositquotesCache IDepositquotesCache { get; set; }
        /// <summary> FxoDeltaParam缓存 </summary>
        public IFxoDeltaParamCache IFxoDeltaParamCache { get; set; }
        /// <summary>
        /// Each dependency is a settable property with no default value. It must be assigned before
        /// any method that uses it is called, or that call throws NullReferenceException.
        /// </summary>
        public IPrice IPrice { get; set; }
        public ICalender ICalender { get; set; }
        public ISymbol iSymbol { get; set; }
        public ITenor ITenor { get; set; }
        public IDalretorFxoPairDALServer iDalretorFxoPairDALServer { get; set; }
        public IFloatingratesCache iFloatingratesCache { get; set; }
        public IVolSurface IVolSurface { get; set; }
        public IPairDALServer iPairDALServer { get; set; }
        public IDxVolsurfaceDALServer IVolsurfaceDALServer { get; set; }
        public IFloatingRates IFloatingRates { get; set; }
        public IFxoPair IFxoPair { get; set; }
        public List<string> GetAllSymbol()
        {
            return iSymbol.GetAllSymbol();
        }
        public DateTime AdvanceDateNear(string ccy, int startdate, string period)
        {
            return ICalender.AdvanceDateNear(ccy, startdate, period);
        }

        public OfrRate GetNewPrice(PriceParas paras)
        {
            return IPrice.GetNewPrice(paras);
        }
        public Depositquotes GetDepositquotes(string Currency)
        {
            return IDepositquotesCache.GetDepositquotes(Currency);
        }

        public FxoDeltaParam GetFxoDeltaParam(string CcyPair, string Tenor)
        {
            return IFxoDeltaParamCache.GetFxoDeltaParam(CcyPair, Tenor);
        }

        public string getTenorCode(string tenorName)
        {
            return ITenor.GetCodeByName(tenorName);
        }

        public DateTime AdvanceDate(string ccy, int temp, string tenor)
        {
            return ICalender.AdvanceDate(ccy, temp, tenor);
        }

        public DateTime AdvanceDateSimple(string ccy, int temp, string tenor)
        {
            // Takes the same inputs as AdvanceDate but calls the calendar's AdvanceDateSimple. It
            // always passes the constant 2 as an extra fourth argument.
            return ICalender.AdvanceDateSimple(ccy, temp, tenor, 2);
        }
        /// <summary>
        /// 获取浮动利率
        /// </summary>
        /// <param name="Ccy"></param>
        /// <param name="Tenor"></param>
        /// <returns></returns>
        public decimal GetRate(string Ccy, string Tenor)
        {
            // Reads the cached rate keyed by currency and tenor. GetFloatingRate below instead
            // queries IFloatingRates by curve short name and a pair of int dates.
            return iFloatingratesCache.GetRate(Ccy, Tenor);
        }
        public List<FxoPair> selectDalretorFxoPair()
        {
            List<FxoPair> retList = null;
            retList = IFxoPair.GetAllPairs();
            // A null result from the pair source becomes an empty list, so callers can iterate
            // without a null check.
            if (retList == null)
                retList = new List<FxoPair>();
            return retList;
        }
        public int GetMinMaxStrikePrice(string shortName, string pair, double s,
            out double strikeP10P, out double strikeP10C)
        {
            // Both strikes come back through the out parameters filled by the volatility surface.
            // The int result is passed through as returned.
            return IVolSurface.GetMinMaxStrikePrice(shortName, pair, s, out strikeP10P, out strikeP10C);
        }

        public double GetImpliedVolByPair(string pair, double delta, string baseDate, string valDate, DealDirection dealDirection)
        {
            return double.NaN;
        }

        public List<Pair> SelectAll()
        {
            List<Pair> retList = null;
            try
            {
                // The body is used only when WebServicesHelper.CheckResult accepts the message
                // header.
                AtsMsg<List<Pair>> pairs = iPairDALServer.SelectAll();
                if (WebServicesHelper.CheckResult(pairs.Header, true))
                    retList = pairs.Body;
            }
            catch (Exception ex)
            {
                // Any exception from the data call is logged and not rethrown, so callers see an
                // empty list instead of an error.
                LogHelper.Error(ex);
            }
            // Covers three cases the same way: a rejected header, a null body and a caught
            // exception. Each of them yields an empty list.
            if (retList == null)
                retList = new List<Pair>();
            return retList;
        }

        public List<DxVolsurface> selectVolsurface()
        {
            List<DxVolsurface> retList = null;
            retList = IVolSurface.GetAllVolsurface();
            // The same null-to-empty rule as the other list methods applies to the volatility
            // surfaces.
            if (retList == null)
            {
                retList = new List<DxVolsurface>();
            }
            return retList;
        }

        public double GetFloatingRate(string curveShortName, int baseDate, int valDate)
        {
            // Dates are passed as ints, and the curve result is explicitly cast to double before
            // it is returned.
            return (double)IFloatingRates.GetFloatingRate(curveShortName, baseDate, valDate);
        }

        public int GetFwdswaptospotadjPctg(string symbol)
        {
            return iSymbol.GetFwdswaptospotadjPctg(symbol);
        }
    }
}
