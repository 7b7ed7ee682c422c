/*
 * Limit order contract that adds an action, an order id and a flag to the submit, global and quote
 * ids of IOrder.
 */
using System;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;


namespace Brivalin.DalreTor.Plugin.Trading.Order.LimitOrder
{
    public interface ILimitOrder:IOrder
    {
        LimitOrderAction Action { get; set; }
        
        string OrderId { get; set; }

        bool Flag { get; set; }
    }
}
