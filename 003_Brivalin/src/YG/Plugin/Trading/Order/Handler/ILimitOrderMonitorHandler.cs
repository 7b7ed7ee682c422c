/*
 * Same shape as ICompleteOrderHandler: an OnOrder event over DalreTorFXDeal and a GetAllOrders
 * list.
 */
using System;
using System.Collections.Generic;
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model;

namespace Brivalin.YG.Plugin.Trading.Order.Handler
{
    /// <summary>
    /// 预约订单监控
    /// </summary>
    public interface ILimitOrderMonitorHandler
    {
        event Action<DalreTorFXDeal> OnOrder;

        List<DalreTorFXDeal> GetAllOrders();
    }
}
