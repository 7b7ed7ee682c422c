/*
 * Declares the FX option rate service on top of IBaseBLLService. It has symbol and pair lists, and
 * three date-advancing variants that share a currency, int start date and tenor signature. It also
 * covers deposit quotes and rates per currency and tenor, delta parameters per pair and tenor,
 * volatility lookups, floating rates from a curve between two int dates, and GetNewPrice pricing.
 */
using System;
using System.Collections.Generic;
using Ats.Model;
using Brivalin.Common.Core;
using Brivalin.Common.Price;
using Ats.Model.MO.Message;
using Ats.Model.Pricing;
using Ats.Model.DX;
using Ats.Model.DataManager.StaticData;
using Ats.Model.DalreTor;
using Ats.Foundation.Common.FxOptionPricing.Model;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionRate
{
    public interface IFXOptionRateBLLService : IBaseBLLService
    {
        /// <summary>
        /// 1、
        /// </summary>
        /// <returns></returns>
        List<string> GetAllSymbol();
        /// <summary>
        ///  14、SQL查询:获取期限日期T+1
        /// </summary>
        /// <returns></returns>
        DateTime AdvanceDateNear(string ccy, int startdate, string period);
        OfrRate GetNewPrice(PriceParas paras);
        /// <summary>
        /// 4、SQL查询：根据资金货币类型获取日化利率
        /// </summary>
        /// <param name="Currency"></param>
        /// <returns></returns>
        Depositquotes GetDepositquotes(string Currency);

        /// <summary>
        /// 5、SQL查询：根据资金货币SHORTNAME查询
        /// </summary>
        /// <param name="CcyPair"></param>
        /// <param name="Tenor"></param>
        /// <returns></returns>
        FxoDeltaParam GetFxoDeltaParam(string CcyPair, string Tenor);
        /// <summary>
        /// 查询期限期限代码。
        /// </summary>
        /// <param name="tenorName"></param>
        /// <returns>返回期限代码</returns>
        string getTenorCode(string tenorName);

        DateTime AdvanceDate(string ccy, int temp, string tenor);
        List<FxoPair> selectDalretorFxoPair();
        decimal GetRate(string Ccy, string Tenor);
        /// <summary>
        /// The strike results come back through the two out parameters, strikeP10P and strikeP10C,
        /// alongside the int return value.
        /// </summary>
        int GetMinMaxStrikePrice(string shortName, string pair, double s, out double strikeP10P, out double strikeP10C);
        List<Pair> SelectAll();
        /// <summary>
        /// Takes the delta as a double and both dates as strings, unlike GetFloatingRate, which
        /// takes its dates as ints.
        /// </summary>
        double GetImpliedVolByPair(string pair, double delta, string baseDate, string valDate, DealDirection dealDirection);

        #region  只是为了我方结算日  
        /// <summary>
        ///  11-1、SQL查询:获取期限日期 期限期版简单
        /// </summary>
        /// <returns></returns>
        DateTime AdvanceDateSimple(string ccy, int temp, string tenor);
        #endregion
        List<DxVolsurface> selectVolsurface();
        double GetFloatingRate(string curveShortName, int baseDate, int valDate);
		
        /// <summary>
		/// 根据币对查询预约交易掉期的补差点数比例
        /// </summary>
        /// <param name="symbol"></param>
        /// <returns></returns>
        int GetFwdswaptospotadjPctg(string symbol);
    }
}
