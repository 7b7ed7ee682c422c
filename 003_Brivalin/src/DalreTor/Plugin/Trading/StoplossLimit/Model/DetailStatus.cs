/*
 * Holds twelve boolean flags for one stop-loss detail row, keyed by the detail id and limit id,
 * with a refresh time. The flags cover market price, two bid and two ask levels, two net
 * positions, break-even rate, realized, unrealized and total P&L, and the P&L currency.
 */
using System;

namespace Brivalin.DalreTor.Plugin.Trading.StoplossLimit.Model
{

    /// <summary>
    /// 超停损详情状态类
    /// </summary>
    public class DetailStatus
    {
        public DateTime RefreshDate { get; set; }

        public decimal LimitId { get; set; }

        public decimal DetailId { get; set; }

        public bool MktPriceStatus { get; set; }
        public bool Bid1Status { get; set; }
        public bool Bid2Status { get; set; }
        public bool Ask1Status { get; set; }
        public bool Ask2Status { get; set; }
        public bool NetPosition1Status { get; set; }
        public bool NetPosition2Status { get; set; }
        public bool BreakEvenRateStatus { get; set; }
        public bool RealizedPLStatus { get; set; }
        public bool UnRealizedPLStatus { get; set; }
        public bool PLStatus { get; set; }
        public bool PL_Currency { get; set; }

    }
}
