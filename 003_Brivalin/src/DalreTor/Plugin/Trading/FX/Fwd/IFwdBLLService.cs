using System;
using Ats.Model;
using Brivalin.Common.Core;
using Ats.Model.DataManager.StaticData;

namespace Brivalin.DalreTor.Plugin.Trading.FX.Fwd
{
    /// <summary>
    /// Forward service; dates are worked out per currency.
    /// </summary>
    public interface IFwdBLLService : IBaseBLLService
    {
        /// <summary>
        /// 日期方法
        /// </summary>
        /// <param name="ccy">币别</param>
        /// <param name="startdate">开始日期</param>
        /// <param name="period">期间</param>
        /// <returns>期限日期</returns>
        DateTime AdvanceDate(string ccy, int startdate, string period);

        /// <summary>
        /// 查询掉期详情
        /// </summary>
        DalretorDealFxfwd SelectDalretorDealFxfwdByFatherID(string id);

    }
}
