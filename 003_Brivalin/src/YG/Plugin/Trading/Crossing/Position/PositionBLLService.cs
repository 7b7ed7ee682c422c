/*
 * Reads conversion-rate rows and deal rows through two data-access server properties and returns
 * them as lists. Both query methods build a Condition naming a table and call Select. They keep
 * the body only when WebServicesHelper.CheckResult accepts the header, and log the message of any
 * exception. They return an empty list rather than null, so callers can iterate without checking.
 * The server properties must be set first; a null server surfaces as a caught exception that is
 * logged.
 */
using System;
using System.Collections.Generic;
using Brivalin.Common;
using Ats.DAL.Interface.YG;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Model.YG;

namespace Brivalin.YG.Plugin.Trading.Crossing.Position
{
    public class PositionBLLService : IPositionBLLService
    {
        public IYgDealDALServer IYgDealDALServer { get; set; }
        public IYgConvertRateRtDALServer IYgConvertRateRtDALServer { get; set; }
        /// <summary>
        /// 获取利率对换信息
        /// </summary>
        /// <returns></returns>
        public List<YgConvertRateRt> selectRateRt()
        {
            List<YgConvertRateRt> result = null;
            try
            {
                Condition condion = new Condition();
                condion.TableName = "YgConvertRateRt";
                AtsMsg<List<YgConvertRateRt>> msg = IYgConvertRateRtDALServer.Select(condion);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    result = msg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            // A rejected header, a null body or a thrown exception all end here as a fresh empty
            // list.
            return result ?? new List<YgConvertRateRt>();
        }
        /// <summary>
        /// 获取成交
        /// </summary>
        /// <returns></returns>
        public List<YgDeal> selectYgDeal(string account)
        {
            List<YgDeal> result = null;
            try
            {
                Condition condion = new Condition();
                condion.TableName = "YgDeal";
                // A null or empty account leaves the condition unfiltered, so every YgDeal row is
                // requested.
                if (!string.IsNullOrEmpty(account))
                    condion.AndCondition(new ConditionInfo("Takerid", account));
                AtsMsg<List<YgDeal>> msg = IYgDealDALServer.Select(condion);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    result = msg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return result ?? new List<YgDeal>();
        }
    }
}
