/*
 * Declares the FX option service on top of IBaseBLLService. It has parameterless simulated price
 * and point values and lists of periods and pairs. It advances dates by currency, int start date
 * and period. It exposes three two-way string mappings for quanto currency, exercise type and
 * window type, per-pair and per-currency market data, and GetNewPrice pricing.
 */
using System;
using System.Collections.Generic;
using Ats.Model;
using Brivalin.Common.Core;
using Brivalin.Common.Price;
using Ats.Model.Pricing;
using Ats.Foundation.Utils;
using Brivalin.DalreTor.Plugin.Trading.FXOption.Model;
using Ats.Foundation.Common.FxOptionPricing.Model;

namespace Brivalin.DalreTor.Plugin.Trading.FXOption
{
    public interface IOptionBLLService : IBaseBLLService
    {
        decimal SimulatePrice();
        decimal SimulatePoint();
        /// <summary>
        /// 获取期限信息
        /// </summary>
        /// <returns>期限信息集合</returns>
        string[] GetPeriods();
        /// <summary>
        /// 获取期限日期
        /// </summary>
        /// <param name="ccy">币别</param>
        /// <param name="startdate">开始日期</param>
        /// <param name="period">期版</param>
        /// <returns>期限日期</returns>
        DateTime AdvanceDate(string ccy, int startdate, string period);
        /// <summary>
        /// 获取币对数据集合
        /// </summary>
        /// <returns>币对集合</returns>
        string[] GetPairs();
        /// <summary>
        /// Quanto币别数据 
        /// </summary>
        /// <returns></returns>
        BidirectionalMapping<string, string> getYKFXOQuantoCCY();
        /// <summary>
        /// 行权方式数据
        /// </summary>
        /// <returns></returns>
        BidirectionalMapping<string, string> getYKFXOExcercieseType();
        /// <summary>
        /// 观察期方式
        /// </summary>
        /// <returns></returns>
        BidirectionalMapping<string, string> getYKFXOWindowsType();

        List<PairMark> getPairMark(string pair);

        /// <summary>
        /// getCCYMark takes an FxGreeks value alongside the arguments, while getGreeks takes the
        /// arguments alone, and both return CCYMkrt lists.
        /// </summary>
        List<CCYMkrt> getCCYMark(FxArguments po, FxGreeks greek);
        List<CCYMkrt> getGreeks(FxArguments po);
        OfrRate GetNewPrice(PriceParas paras);
    }
}
