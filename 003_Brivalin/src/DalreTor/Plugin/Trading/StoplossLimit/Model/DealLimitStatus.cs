/*
 * Holds the display flags for one limit: one for the limit percentage and one each for daily,
 * weekly, monthly and yearly P&L, together with the limit id and a refresh time.
 */
using System;

namespace Brivalin.DalreTor.Plugin.Trading.StoplossLimit.Model
{
    /// <summary>
    /// deal 超限状态类
    /// </summary>
    public class DealLimitStatus
    {
        public DateTime RefreshDate { get; set; }

        public decimal LimitId { get; set; }

        public bool LimitPercentStatus { get; set; }

        public bool DailyPLStatus { get; set; }
        public bool WeekPLStatus { get; set; }
        public bool MonthPLStatus { get; set; }
        public bool YearPLStatus { get; set; }
    }
}
