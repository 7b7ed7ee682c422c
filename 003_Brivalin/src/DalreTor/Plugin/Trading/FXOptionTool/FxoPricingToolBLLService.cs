/*
 * Serves an FX option pricing tool by passing calls through to injected services and by querying
 * configuration, futures, historical-vol and currency tables. Most pricing methods forward their
 * arguments unchanged to IFxOptionPricing, IVolSurface, ICalender or IFloatingRates and return the
 * result as is. Table queries share one pattern: build a Condition with a table name and filters,
 * send it to a DAL server, keep the body only when WebServicesHelper.CheckResult accepts the
 * header, and catch and log exceptions. Most list-returning methods turn a null result into an
 * empty list. The dependencies are public properties assigned from outside, so each one must be
 * set before any method that uses it is called.
 */
using Brivalin.Common;
using Brivalin.Common.Calender;
using Brivalin.Common.Data;
using Brivalin.Common.Price;
using Brivalin.DX.Common.Option;
using Brivalin.DX.Common.Option.FloatingRates;
using Brivalin.DX.Common.Option.HisVolCurve;
using Brivalin.DX.Common.Option.VolCube;
using Brivalin.DX.Common.Option.VolSurface;
using Brivalin.Quariro.Utils.Constants;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using Ats.DAL.Interface;
using Ats.DAL.Interface.DataManager.StaticData;
using Ats.DAL.Interface.DX;
using Ats.DAL.Interface.StaticData;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Foundation.Utils;
using Ats.Message;
using Ats.Model;
using Ats.Model.Common;
using Ats.Model.DataManager.StaticData;
using Ats.Model.DX;
using Ats.Model.Pricing;
using Ats.Model.DalreTor;
using Ats.Pingo.DataManager.StaticData;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool
{
    /// <summary>
    /// 期权定价模型调用Service
    /// </summary>
    public class FxoPricingToolBLLService
        : IFxoPricingToolBLLService
    {

        /// <summary>
        /// Used only by selectDalretorFxoPair. Like the other dependency properties, nothing here
        /// assigns it, so calling its method while it is unset throws a NullReferenceException.
        /// </summary>
        public IFxoPair IFxoPair { get; set; }

        /// <summary>
        /// 得到对应的点价格 
        /// </summary>
        public IPrice IPrice { get; set; }

        public ICalender ICalender { get; set; }

        public IFloatingRates IFloatingRates { get; set; }

        public IVolSurface IVolSurface { get; set; }

        public ITenor ITenor { get; set; }

        /// <summary>
        /// Backs both GetFwdswaptospotadjPctg and getDps; unlike the other properties its name
        /// starts in lower case.
        /// </summary>
        public ISymbol iSymbol { get; set; }

        /// <summary>
        /// The implied-vol, forward, strike, strike-type and delta calculations all go to this one
        /// service, so its settings decide every number those wrappers return.
        /// </summary>
        public IFxOptionPricing IFxOptionPricing { get; set; }

        /// <summary>
        /// Shared by the three selectModuleconfig queries and by insert and update, which all work
        /// on the DxModuleconfig table.
        /// </summary>
        public IDxModuleconfigDALServer IModuleconfigDALServer { get; set; }

        public IAdbChoices IAdbChoices { get; set; }

        public IFuturescodeDALServer IFuturescodeDALServer { get; set; }

        public IFuturesDALServer IFuturesDALServer { get; set; }

        public IHistoricalvolsettingDALServer IHistoricalvolsettingDALServer { get; set; }

        public IHistoricalvolDALServer IHistoricalvolDALServer { get; set; }

        public IFuturesdataDALServer IFuturesdataDALServer { get; set; }

        /// <summary>
        /// A concrete type rather than an interface, read only by GetHisVol.
        /// </summary>
        public HisVolImpl HisVolImpl { get; set; }

        public IIrVolCube IIrVolCube { get; set; }

        public ICurrencyDALServer ICurrencyDALServer { get; set; }

        /// <summary>Opens a priced option as an RFQ ticket (SendFxoPriceData).</summary>
        public Brivalin.DalreTor.Plugin.Trading.FXOption.ISendFxoPricData ISendFxoPricData { get; set; }

        /// <summary>
        /// 地区
        /// </summary>
        private string location = LocalParams.LOCATION_PARAM;

        /// <summary>
        /// 查询配置表中的货币对
        /// </summary>
        /// <returns></returns>
        public List<FxoPair> selectDalretorFxoPair()
        {
            // A null from GetAllPairs becomes an empty list, so callers can enumerate without
            // checking; a non-null list is returned as the service gave it.
            List<FxoPair> pairDomains = null;
            pairDomains = IFxoPair.GetAllPairs();
            if (pairDomains == null)
                pairDomains = new List<FxoPair>();
            return pairDomains;
        }

        /// <summary>
        /// 获取最新点价格
        /// </summary>
        /// <param name="paras"></param>
        /// <returns></returns>
        public OfrRate GetNewPrice(PriceParas paras)
        {
            // A plain pass-through: the quote and any null or failure come straight from IPrice.
            return IPrice.GetNewPrice(paras);
        }

        /// <summary>
        /// 根据货币、起算日、期限计算期限日
        /// </summary>
        /// <param name="ccy"></param>
        /// <param name="temp"></param>
        /// <param name="tenor"></param>
        /// <returns></returns>
        public DateTime AdvanceDateSimple(string ccy, int temp, string tenor)
        {
            // Adds a fixed fourth argument of 2 that callers cannot change; ccy, temp and tenor
            // are forwarded unchanged.
            return ICalender.AdvanceDateSimple(ccy, temp, tenor, 2);
        }

        /// <summary>
        /// 查询波动率曲面数据
        /// </summary>
        /// <returns></returns>
        public List<DxVolsurface> selectVolsurface()
        {
            List<DxVolsurface> oTclist = null;
            // An empty list replaces a null result, as in the other select methods.
            oTclist = IVolSurface.GetAllVolsurface();
            if (oTclist == null)
            {
                oTclist = new List<DxVolsurface>();
            }
            return oTclist;
        }

        /// <summary>
        /// 查询立方体
        /// </summary>
        /// <returns></returns>
        public List<Irvolcube> selectVolCube()
        {
            List<Irvolcube> VolCubelist = null;
            // Reads from IIrVolCube, the only member that uses that service.
            VolCubelist = IIrVolCube.GetAllVolCube();
            if (VolCubelist == null)
            {
                VolCubelist = new List<Irvolcube>();
            }
            return VolCubelist;
        }

        /// <summary>
        /// 查询期限结构
        /// </summary>
        /// <returns></returns>
        public List<Curves> selectCurves()
        {
            List<Curves> oTclist = null;
            // Curves come from the same IFloatingRates service that GetFloatingRate uses for
            // single rates.
            oTclist = IFloatingRates.GetAllCurves();
            if (oTclist == null)
            {
                oTclist = new List<Curves>();
            }
            return oTclist;
        }

        /// <summary>
        /// 通过货币对查询波动率曲面数据
        /// </summary>
        /// <returns></returns>
        public DxVolsurface GetVolsurfaceByPair(string pair)
        {
            // Unlike selectVolsurface, no null replacement happens here, so a missing surface
            // reaches the caller as whatever the service returns.
            return IVolSurface.GetVolsurfaceByPair(pair);
        }

        /// <summary>
        /// 选择项取值
        /// </summary>
        /// <returns></returns>
        public List<Adbchoicesvalues> GetAdbchoicesvalues(string key)
        {
            // The key is passed through unchanged and the service result is returned without an
            // empty-list fallback.
            return IAdbChoices.GetAdbchoicesvalues(key);
        }

        /// <summary>
        /// 获取浮动利率
        /// </summary>
        /// <param name="curveShortName"></param>
        /// <param name="baseDate"></param>
        /// <param name="valDate"></param>
        /// <returns></returns>
        public double GetFloatingRate(string curveShortName, int baseDate, int valDate)
        {
            // Dates come in as ints here, while the vol and pricing wrappers take string dates;
            // the explicit cast turns the service's numeric result into double.
            return (double)IFloatingRates.GetFloatingRate(
 curveShortName, baseDate, valDate);
        }

        /// <summary>
        /// 根据货币对获取波动率
        /// </summary>
        /// <param name="pair"></param>
        /// <param name="dealDirection"></param>
        /// <param name="callputFlag"></param>
        /// <param name="S"></param>
        /// <param name="rd"></param>
        /// <param name="rf"></param>
        /// <param name="xParam"></param>
        /// <param name="baseDate"></param>
        /// <param name="valDate"></param>
        /// <param name="stickyRule"></param>
        /// <returns></returns>
        public double GetImpliedVolByPair(string pair, DealDirection dealDirection,
            string callputFlag, double S, double rd, double rf, double xParam,
            string baseDate, string valDate, string stickyRule)
        {
            // All ten arguments are forwarded in order, so the caller's argument order must match
            // the service signature exactly.
            return IVolSurface.GetImpliedVolByPair(pair, dealDirection, callputFlag,
                S, rd, rf, xParam, baseDate, valDate, stickyRule);
        }

        /// <summary>
        /// 获取所有期限
        /// </summary>
        /// <returns></returns>
        public List<DdlnDefTbl> GetAllTenors()
        {
            // New DdlnDefTbl objects carry only DdlnNm, so every other column of the source rows
            // is dropped from the result.
            List<DdlnDefTbl> newlist = new List<DdlnDefTbl>();
            // The result is enumerated directly; an empty tenor list gives an empty result.
            List<DdlnDefTbl> list = ITenor.GetAllTenors();
            foreach (DdlnDefTbl model in list)
            {
                // Only rows whose StdDdlnInd is exactly "1" are kept, using an ordinal,
                // case-sensitive compare. For example rows flagged "1", "0", "1" give two names in
                // their original order.
                if (model.StdDdlnInd.Equals("1"))
                {
                    DdlnDefTbl ddlndefModel = new DdlnDefTbl();
                    ddlndefModel.DdlnNm = model.DdlnNm;
                    newlist.Add(ddlndefModel);
                }
            }
            return newlist;
        }

        /// <summary>
        /// 根据起算日,期限日数,日期变动规则,计算期限日.
        /// </summary>
        /// <param name="ccy">货币</param>
        /// <param name="startdate">起算日</param>
        /// <param name="period">期限</param>
        /// <returns></returns>
        public DateTime AdvanceDate(string ccy, int startdate, string period)
        {
            // Unlike AdvanceDateSimple, no fixed extra argument is added; all three values go
            // through as given.
            return ICalender.AdvanceDate(ccy, startdate, period);
        }

        /// <summary>
        /// 期权定价
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public double CalImpliedVolatility(FxArguments args)
        {
            // Hands the whole argument object to the pricing service and returns its volatility
            // unchanged.
            return IFxOptionPricing.CalImpliedVolatility(args);
        }

        /// <summary>
        ///  根据期权pv值计算行权价
        /// </summary>
        /// <param name="fx"></param>
        public void CalStrikePriceByPremium(FxArguments fx)
        {
            // Returns nothing; fx is passed straight through and this wrapper reads nothing back
            // from it.
            IFxOptionPricing.CalStrikePriceByPremium(fx);
        }

        public int GetFwdswaptospotadjPctg(string symbol)
        {
            // The adjustment percentage is looked up per symbol through iSymbol and returned as an
            // int.
            return iSymbol.GetFwdswaptospotadjPctg(symbol);
        }

        //计算远期
        public double CalFwdRate(double S, double rd, double rf, string tradeDate, string expireDate)
        {
            // The forward is computed from spot, both rates and the two string dates by the
            // pricing service.
            return IFxOptionPricing.CalFwdRate(S, rd, rf, tradeDate, expireDate);
        }

        /// <summary>
        /// 根据delta和期限计算行权价
        /// </summary>
        /// <param name="callPutFlag"></param>
        /// <param name="fwdRate"></param>
        /// <param name="delta"></param>
        /// <param name="rf"></param>
        /// <param name="V"></param>
        /// <param name="tradeDate"></param>
        /// <param name="expiryDate"></param>
        /// <returns></returns>
        public double CalStrikeByDelta(string callPutFlag, double fwdRate, double delta, double rf, double V, string tradeDate, string expiryDate)
        {
            // The strike depends on the volatility V as well as delta and the forward, so changing
            // V changes the strike even for the same delta.
            return IFxOptionPricing.CalStrikeByDelta(callPutFlag, fwdRate, delta, rf, V, tradeDate, expiryDate);
        }

        /// <summary>
        /// 两个日期转换为年
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public double Days2Year(string startDate, string endDate)
        {
            // Uses a static helper instead of an injected service, so it needs no property to be
            // set first.
            return DateExHelper.Days2Year(startDate, endDate);
        }

        /// <summary>
        /// 的到strike类型
        /// </summary>
        /// <param name="globalType"></param>
        /// <param name="strikePrice"></param>
        /// <param name="callPutFlag"></param>
        /// <param name="S"></param>
        /// <param name="rd"></param>
        /// <param name="rf"></param>
        /// <param name="V"></param>
        /// <param name="tradeDate"></param>
        /// <param name="expiryDate"></param>
        /// <returns></returns>
        public string CalTypebyStrike(string globalType, double strikePrice, string callPutFlag, double S, double rd, double rf, double V, string tradeDate, string expiryDate)
        {
            // This overload gives the service spot, both rates, volatility and dates; the
            // three-argument overload below needs only the forward.
            return IFxOptionPricing.CalTypebyStrike(globalType, strikePrice, callPutFlag, S, rd, rf, V, tradeDate, expiryDate);
        }

        public string CalTypebyStrike(double strikePrice, string callPutFlag, double fwdRate)
        {
            // Calls CalTypeByStrike, with a capital B, on the pricing service, while the longer
            // overload calls CalTypebyStrike.
            return IFxOptionPricing.CalTypeByStrike(strikePrice, callPutFlag, fwdRate);
        }

        /// <summary>
        /// 到期日得到行权价
        /// </summary>
        /// <param name="strikeType"></param>
        /// <param name="callPutFlag"></param>
        /// <param name="S"></param>
        /// <param name="rd"></param>
        /// <param name="rf"></param>
        /// <param name="V"></param>
        /// <param name="tradeDate"></param>
        /// <param name="expiryDate"></param>
        /// <returns></returns>
        public double CalStrikeByType(string strikeType, string callPutFlag, double S, double rd, double rf, double V, string tradeDate, string expiryDate)
        {
            // Takes spot, rates, volatility and dates; the overload below works from the forward
            // rate alone.
            return IFxOptionPricing.CalStrikeByType(strikeType, callPutFlag, S, rd, rf, V, tradeDate, expiryDate);
        }

        public double CalStrikeByType(string strikeType, string callPutFlag, double fwdRate)
        {
            // Three-argument form that derives the strike from a type and the forward only.
            return IFxOptionPricing.CalStrikeByType(strikeType, callPutFlag, fwdRate);
        }

        public List<AssetType> selectAssetType()
        {
            // Builds a fixed catalogue in code with no service call: 10 FxOption, 7 Exotic, 4
            // OtcOption, 3 OtcExotic and 5 Interest Rate Option entries, 29 in all.
            List<AssetType> modelList = new List<AssetType>();
            string[] FxOption = { "Plain Vanilla", "Risk Reversal", "Butterfly", "Straddle", "Call/Put Spread", "Strangle", "Participating Forward", "Vega Neutral Butterfly", "Combined", "Exotic" };
            // Declared second but appended last, so interest-rate types come after every OTC entry
            // in the returned list.
            string[] InterestRateOption = { "Swaption", "Cap", "Floor", "IRS", "CRS" };
            string[] Exotic = { "Standard Barrier", "Double Barrier", "KIKO Barrier", "Digital", "One Touch", "No Touch", "Double No Touch" };
            string[] OtcOption = { "Plain Vanilla(Otc)", "Bull Spread(Otc)", "Box Spread(Otc)", "OtcExotic" };
            string[] OtcExotic = { "Standard Barrier(Otc)", "Digital(Otc)", "Double No Touch(Otc)" };
            // "Exotic" shows up both as a type name in the FxOption group and as a group name of
            // its own; callers tell them apart by FxoGroupShortname.
            foreach (string name in FxOption)
            {
                AssetType at = new AssetType();
                at.FxoGroupShortname = "FxOption";
                at.FxoTypeShortname = name;
                modelList.Add(at);
            }
            foreach (string name in Exotic)
            {
                AssetType at = new AssetType();
                at.FxoGroupShortname = "Exotic";
                at.FxoTypeShortname = name;
                modelList.Add(at);
            }
            foreach (string name in OtcOption)
            {
                AssetType at = new AssetType();
                at.FxoGroupShortname = "OtcOption";
                at.FxoTypeShortname = name;
                modelList.Add(at);
            }
            foreach (string name in OtcExotic)
            {
                AssetType at = new AssetType();
                at.FxoGroupShortname = "OtcExotic";
                at.FxoTypeShortname = name;
                modelList.Add(at);
            }
            foreach (string name in InterestRateOption)
            {
                AssetType at = new AssetType();
                // This group name contains spaces, unlike the single-word group names above, so
                // any match on it must use the exact text.
                at.FxoGroupShortname = "Interest Rate Option";
                at.FxoTypeShortname = name;
                modelList.Add(at);
            }
            return modelList;
        }

        /// <summary>
        /// 跟据权力金和波动率计算行权价
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public double CalStrikePriceByPremiumAndVol(FxArguments args)
        {
            // Returns the strike that the pricing service derives from the premium and volatility
            // held in args.
            return IFxOptionPricing.CalStrikePriceByPremiumAndVol(args);
        }

        /// <summary>
        /// 简易的转化
        /// </summary>
        /// <param name="fxAmount"></param>
        /// <returns></returns>
        public double FxAmountConvert(string fxAmount)
        {
            // Parsing of the amount text is left entirely to MathExHelper; this wrapper adds no
            // checks.
            return MathExHelper.FxAmountConvert(fxAmount);
        }
        public double CalDeltaByTenorType(string tenorType, string displayType, string callPutFlag, double S, double fwdRate, double rd, double rf, double K, double V, string tradeDate, string expireDate)
        {
            // Eleven arguments are forwarded in order, including both spot S and fwdRate, so the
            // caller supplies the forward rather than having it derived here.
            return IFxOptionPricing.CalDeltaByTenorType(tenorType, displayType, callPutFlag, S, fwdRate, rd, rf, K, V, tradeDate, expireDate);
        }

        public int getDps(string symbol)
        {
            // The decimal-places count comes from the same symbol service as
            // GetFwdswaptospotadjPctg.
            return iSymbol.GetDps(symbol);
        }

        public void SendQuariroPriceData(FxOptionPriceData data)
        {
        }
        /// <summary>
        /// Hands the priced option to the ticket side, which opens it as an option RFQ.
        /// </summary>
        public void SendFxoPriceData(FxOptionPriceData data)
        {
            // Passes the priced option to the ticket side through ISendFxoPricData.PriceDataShow,
            // which must be set before this is called.
            ISendFxoPricData.PriceDataShow(data);
        }

        /// <summary>
        /// 根据设置查询配置的记录
        /// </summary>
        /// <returns></returns>
        public List<DxModuleconfig> selectModuleconfig(string key)
        {
            List<DxModuleconfig> list = null;
            try
            {
                // With a null or empty key no filter is added, so every DxModuleconfig row is
                // requested.
                Condition condition = new Condition();
                condition.TableName = "DxModuleconfig";
                if (!string.IsNullOrEmpty(key))
                    condition.AndCondition(new ConditionInfo("Key", key));

                AtsMsg<List<DxModuleconfig>> atsmsg = IModuleconfigDALServer.Select(condition);
                // The body is taken only when the header check passes; otherwise list stays null
                // and becomes empty below.
                if (WebServicesHelper.CheckResult(atsmsg.Header, true))
                {
                    list = atsmsg.Body;
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged and execution goes on, so a failed query and a query
                // with no rows both give an empty list.
                LogHelper.Error(ex.Message);
            }
            if (list == null)
                list = new List<DxModuleconfig>();
            return list;
        }

        /// <summary>
        /// 根据设置查询配置的记录
        /// </summary>
        /// <returns></returns>
        public List<DxModuleconfig> selectModuleconfigType(string Type)
        {
            List<DxModuleconfig> list = null;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "DxModuleconfig";
                // Same flow as selectModuleconfig, but filtering on the Type column.
                if (!string.IsNullOrEmpty(Type))
                    condition.AndCondition(new ConditionInfo("Type", Type));

                AtsMsg<List<DxModuleconfig>> atsmsg = IModuleconfigDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(atsmsg.Header, true))
                {
                    list = atsmsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (list == null)
                list = new List<DxModuleconfig>();
            return list;
        }

        /// <summary>
        /// 根据Location查询配置的记录
        /// </summary>
        /// <returns></returns>
        public List<DxModuleconfig> selectModuleconfigByLocation(string location)
        {
            List<DxModuleconfig> list = null;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "DxModuleconfig";
                // The parameter hides the class field of the same name, so this filter uses the
                // caller's value and not LocalParams.LOCATION_PARAM.
                if (!string.IsNullOrEmpty(location))
                    condition.AndCondition(new ConditionInfo("Location", location));

                AtsMsg<List<DxModuleconfig>> atsmsg = IModuleconfigDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(atsmsg.Header, true))
                {
                    list = atsmsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (list == null)
                list = new List<DxModuleconfig>();
            return list;
        }

        /// <summary>
        /// 新增记录
        /// </summary>
        /// <returns></returns>
        public bool insert(DxModuleconfig moduleconfig)
        {
            bool isSuccess = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "DxModuleconfig";
                // Returns true only when the header check passes; an exception is logged as a
                // whole object and the method returns false.
                AtsMsg<DxModuleconfig> atsmsg = IModuleconfigDALServer.Insert(moduleconfig);
                if (WebServicesHelper.CheckResult(atsmsg.Header, true))
                {
                    isSuccess = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);

            }
            return isSuccess;
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="po"></param>
        /// <param name="Key"></param>
        /// <returns></returns>
        public bool update(DxModuleconfig po, string Key)
        {
            bool isSuccess = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "DxModuleconfig";
                // Unlike selectModuleconfig, the Key filter is added even when Key is null or
                // empty.
                condition.AndCondition(new ConditionInfo("Key", Key));
                // The update is limited to rows matching Key, and success is reported the same way
                // as in insert.
                AtsMsg<DxModuleconfig> atsmsg = IModuleconfigDALServer.Update(po, condition);
                if (WebServicesHelper.CheckResult(atsmsg.Header, true))
                {
                    isSuccess = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);

            }
            return isSuccess;
        }

        //筛选FuturesCode
        public List<FuturesCode> SelectFuturescode(string FuturesShortname)
        {
            // The empty list is replaced when the body is taken; a null body is turned back into
            // an empty list further down.
            List<FuturesCode> modelList = new List<FuturesCode>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "FuturesCode";
                if (!string.IsNullOrEmpty(FuturesShortname))
                {
                    condition.AndCondition(new ConditionInfo("FuturesShortname", FuturesShortname));
                }
                // Today's date is formatted as yyyyMMdd so the MaturityDate filter keeps codes
                // that mature today or later.
                string currentDay = DateTime.Now.ToString("yyyyMMdd");
                condition.AndCondition(new ConditionInfo("MaturityDate", currentDay, ConditionOperator.GreaterThanEquals));
                // The three audit filters keep only current, non-historical rows whose last action
                // was not DELETE.
                condition.AndCondition(new ConditionInfo("AuditCurrent", "Y"));
                condition.AndCondition(new ConditionInfo("AuditIshistory", "N"));
                condition.AndCondition(new ConditionInfo("AuditAction", "DELETE", ConditionOperator.NotEquals));
                // Uses the class field, so results are limited to the configured location, not one
                // the caller chooses.
                condition.AndCondition(new ConditionInfo("Location", location));
                AtsMsg<List<FuturesCode>> atsmsg = IFuturescodeDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(atsmsg.Header, true))
                {
                    modelList = atsmsg.Body;
                }
            }
            catch (Exception oException)
            {
                // Failures here go to the console, not LogHelper, and the method still returns a
                // list.
                Console.WriteLine(oException.Message);
            }
            if (modelList == null)
            {
                modelList = new List<FuturesCode>();
            }
            return modelList;
        }

        //筛选产品
        public List<Futures> SelectFuture()
        {
            List<Futures> modelList = new List<Futures>();
            try
            {
                // Restricts products to market types "F" and "S" with an In filter.
                List<string> MarkettypeList = new List<string> { "F", "S" };
                Condition condition = new Condition();
                condition.TableName = "Futures";
                condition.AndCondition(new ConditionInfo("AuditCurrent", "Y"));
                condition.AndCondition(new ConditionInfo("AuditIshistory", "N"));
                condition.AndCondition(new ConditionInfo("AuditAction", "DELETE", ConditionOperator.NotEquals));
                condition.AndCondition(new ConditionInfo("Location", location));
                condition.AndCondition(new ConditionInfo("Markettype", MarkettypeList, ConditionOperator.In));
                AtsMsg<List<Futures>> atsmsg = IFuturesDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(atsmsg.Header, true))
                {
                    modelList = atsmsg.Body;
                }
            }
            catch (Exception oException)
            {
                Console.WriteLine(oException.Message);
            }
            if (modelList == null)
            {
                modelList = new List<Futures>();
            }
            return modelList;
        }

        /// <summary>
        /// 按Shortname取其对应的货币代码
        /// </summary>
        /// <returns></returns>
        public string GetValueByShortName(string shortname)
        {
            var value = "";
            // Calls a static markets server directly rather than an injected property, so this
            // method depends on no property being set.
            ATSFeedMessage outmsg = Ats.Pingo.DataManager.StaticData.Markets.MarketsServer.SelectByShortName(new string[] { shortname });
            // Fields are read only when the header Code equals the literal checked; otherwise the
            // empty string is returned.
            if (outmsg.GetHeaderField("Code").GetFieldValue() == "0000")
            {
                // Walks every component and field; each CURRENCY field overwrites value, so the
                // last one read wins, and the result is "" if none appears.
                while (outmsg.NextComponent() != null)
                {
                    IField fi = null;
                    while ((fi = outmsg.Next()) != null)
                    {
                        switch (fi.GetFieldName())
                        {
                            case "CURRENCY":
                                value = fi.GetFieldValue();
                                break;
                        }
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// 筛选HistoricalvolSetting表获取价格数据及年化因子
        /// </summary>
        /// <param name="MarketShortname"></param>
        /// <param name="FuturesShortname"></param>
        /// <returns></returns>
        public List<Historicalvolsetting> SelectHistoricalvolsetting(string MarketShortname, string FuturesShortname)
        {
            List<Historicalvolsetting> modelList = new List<Historicalvolsetting>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "Historicalvolsetting";
                // Both filters are added even when a name is empty, unlike SelectFuturesdata,
                // which skips empty ones.
                condition.AndCondition(new ConditionInfo("MarketShortname", MarketShortname));
                condition.AndCondition(new ConditionInfo("FuturesShortname", FuturesShortname));

                AtsMsg<List<Historicalvolsetting>> atsmsg = IHistoricalvolsettingDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(atsmsg.Header, true))
                {
                    modelList = atsmsg.Body;
                }
            }
            catch (Exception oException)
            {
                Console.WriteLine(oException.Message);
            }
            if (modelList == null)
            {
                modelList = new List<Historicalvolsetting>();
            }
            return modelList;
        }

        /// <summary>
        /// 得到历史波动率短周期数据
        /// </summary>
        /// <param name="MarketShortname"></param>
        /// <param name="FuturesShortname"></param>
        /// <returns></returns>
        public List<Historicalvol> SelectHistoricalvol(string MarketShortname, string FuturesShortname)
        {
            List<Historicalvol> modelList = new List<Historicalvol>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "Historicalvol";
                // The column here is MarketsShortname, while the settings table above uses
                // MarketShortname; each name must match its own table.
                condition.AndCondition(new ConditionInfo("MarketsShortname", MarketShortname));
                condition.AndCondition(new ConditionInfo("FuturesShortname", FuturesShortname));
                AtsMsg<List<Historicalvol>> atsmsg = IHistoricalvolDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(atsmsg.Header, true))
                {
                    modelList = atsmsg.Body;
                }
            }
            catch (Exception oException)
            {
                Console.WriteLine(oException.Message);
            }
            if (modelList == null)
            {
                modelList = new List<Historicalvol>();
            }
            return modelList;
        }

        /// <summary>
        /// 得到历史价格数据
        /// </summary>
        /// <param name="MarketShortname"></param>
        /// <param name="FuturesShortname"></param>
        /// <param name="FuturesCodeShortname"></param>
        /// <returns></returns>
        public Futuresdata SelectFuturesdata(string MarketShortname, string FuturesShortname, string FuturesCodeShortname)
        {
            // When no row comes back, a new empty Futuresdata is returned, not null.
            Futuresdata fModel = new Futuresdata();
            List<Futuresdata> modelList = new List<Futuresdata>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "Futuresdata";
                // Each filter is optional; with all three empty the whole table is queried and
                // only the first row is kept.
                if (!string.IsNullOrEmpty(MarketShortname))
                    condition.AndCondition(new ConditionInfo("MarketsShortname", MarketShortname));
                if (!string.IsNullOrEmpty(FuturesShortname))
                    condition.AndCondition(new ConditionInfo("FuturesShortname", FuturesShortname));
                if (!string.IsNullOrEmpty(FuturesCodeShortname))
                    condition.AndCondition(new ConditionInfo("FuturescodeShortname", FuturesCodeShortname));

                AtsMsg<List<Futuresdata>> atsmsg = IFuturesdataDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(atsmsg.Header, true))
                {
                    modelList = atsmsg.Body;
                }
            }
            catch (Exception oException)
            {
                Console.WriteLine(oException.Message);
            }
            if (modelList != null && modelList.Count > 0)
            {
                // Only the first row is returned, so which record comes back depends on the order
                // the DAL server returns.
                fModel = modelList[0];
            }
            return fModel;
        }

        /// <summary>
        /// 历史波动率计算
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public double GetHisVol(HisVolArgument args)
        {
            // The calculation itself lives in HisVolImpl; the method adds no checks or defaults
            // around it.
            return HisVolImpl.GetHisVol(args);
        }

        /// <summary>
        /// 获取所有货币
        /// </summary>
        /// <returns></returns>
        public List<Currency> SelectCurrency()
        {
            List<Currency> modelList = new List<Currency>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "Currency";
                // The select is called without a condition, so all currency rows are requested.
                AtsMsg<List<Currency>> atsmsg = ICurrencyDALServer.Select();
                if (WebServicesHelper.CheckResult(atsmsg.Header, true))
                {
                    modelList = atsmsg.Body;
                }
            }
            catch (Exception oException)
            {
                // As in the other futures queries, errors are only written to the console and the
                // caller receives an empty list.
                Console.WriteLine(oException.Message);
            }
            if (modelList == null)
            {
                modelList = new List<Currency>();
            }
            return modelList;
        }
    }
}
