/*
 * Declares the service contract behind the FX option pricing tool. It covers reference-data
 * queries (pairs, vol surfaces, vol cubes, curves, tenors, currencies, futures and historical vol
 * data) and module config reads and writes. It also covers option maths: forward rate, strike,
 * delta and implied vol, plus strike solving from premium. Two send methods take
 * FxOptionPriceData. Only signatures are declared, so every result depends on the implementing
 * class. Dates come in two forms: int in AdvanceDate, AdvanceDateSimple and GetFloatingRate, and
 * string in the calculation methods.
 */
using System;
using System.Collections.Generic;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Ats.Model;
using Ats.Model.Common;
using Ats.Model.DX;
using Ats.Model.Pricing;
using Ats.Model.DalreTor;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using Brivalin.DX.Common.Option;
using Ats.Model.DataManager.StaticData;
using Brivalin.Common.Price;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool
{
    public interface IFxoPricingToolBLLService
    {
        List<FxoPair> selectDalretorFxoPair();

        OfrRate GetNewPrice(PriceParas paras);

        DateTime AdvanceDateSimple(string ccy, int temp, string tenor);

        List<DxVolsurface> selectVolsurface();

        DxVolsurface GetVolsurfaceByPair(string pair);

        List<Irvolcube> selectVolCube();

        List<Curves> selectCurves();

        double GetFloatingRate(string curveShortName, int baseDate, int valDate);

        double GetImpliedVolByPair(string pair, DealDirection dealDirection, string callputFlag, double S,
            double rd, double rf, double xParam, string baseDate, string valDate, string stickyRule);

        List<DdlnDefTbl> GetAllTenors();

        DateTime AdvanceDate(string ccy,int startdate,string period);

        int GetFwdswaptospotadjPctg(string symbol);

        double CalFwdRate(double S, double rd, double rf, string tradeDate, string expireDate);

        double CalStrikeByDelta(string callPutFlag, double fwdRate, double delta, double rf, double V,
            string tradeDate, string expireDate);

        double Days2Year(string startDate, string endDate);

        double CalStrikeByType(string strikeType, string callPutFlag, double S, double rd, double rf, double V,
            string tradeDate, string expireDate);

        /// <summary>
        /// This overload takes spot S, rates rd and rf, vol V and both dates, while the
        /// three-argument overload below takes a ready forward rate instead.
        /// </summary>
        string CalTypebyStrike(string globalType, double strikePrice, string callPutFlag, double S, double rd, double rf,
            double V, string tradeDate, string expireDate);

        string CalTypebyStrike(double strikePrice, string callPutFlag, double fwdRate);

        /// <summary>
        /// Forward-rate counterpart of the CalStrikeByType overload above that needs spot, rates,
        /// vol and dates.
        /// </summary>
        double CalStrikeByType(string strikeType, string callPutFlag, double fwdRate);
        List<AssetType> selectAssetType();

        /// <summary>
        /// Takes the amount as a string and returns it as a double.
        /// </summary>
        double FxAmountConvert(string fxAmount);

        double CalDeltaByTenorType(string tenorType, string displayType, string callPutFlag, double S, double fwdRate,
            double rd, double rf, double K, double V, string tradeDate, string expireDate);

        int getDps(string symbol);

        void SendQuariroPriceData(FxOptionPriceData data);

        /// <summary>
        /// Both send methods take the same FxOptionPriceData payload and return nothing.
        /// </summary>
        void SendFxoPriceData(FxOptionPriceData data);

        List<DxModuleconfig> selectModuleconfig(string key);

        List<DxModuleconfig> selectModuleconfigByLocation(string location);

        bool insert(DxModuleconfig moduleconfig);

        /// <summary>
        /// Returns nothing, unlike CalStrikePriceByPremiumAndVol, which returns a double.
        /// </summary>
        void CalStrikePriceByPremium(FxArguments args);

        double CalStrikePriceByPremiumAndVol(FxArguments args);

        double CalImpliedVolatility(FxArguments fx);

        /// <summary>
        /// The key is passed separately from the record being updated; insert and update both
        /// report success as a bool.
        /// </summary>
        bool update(DxModuleconfig po, string Key);

        List<DxModuleconfig> selectModuleconfigType(string Type);

        List<Adbchoicesvalues> GetAdbchoicesvalues(string key);

        List<FuturesCode> SelectFuturescode(string FuturesShortname);

        List<Futures> SelectFuture();

        string GetValueByShortName(string shortname);

        List<Historicalvolsetting> SelectHistoricalvolsetting(string MarketShortname, string FuturesShortname);

        List<Historicalvol> SelectHistoricalvol(string MarketShortname, string FuturesShortname);

        Futuresdata SelectFuturesdata(string MarketShortname, string FuturesShortname, string FuturesCodeShortname);

        double GetHisVol(HisVolArgument args);

        List<Currency> SelectCurrency();

    }
}
