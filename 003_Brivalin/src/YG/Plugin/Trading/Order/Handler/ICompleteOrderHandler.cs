/*
 * Raises OnOrder with a DalreTorFXDeal and returns its orders as a list through GetAllOrders.
 */
using System;
using System.Collections.Generic;
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model;

namespace Brivalin.YG.Plugin.Trading.Order.Handler
{
    /// <summary>
    /// 完成预约订单
    /// </summary>
    public interface ICompleteOrderHandler
    {
        event Action<DalreTorFXDeal> OnOrder;

        List<DalreTorFXDeal> GetAllOrders();
    }
}
