/*
 * Fans one order out to a list of handlers on a pool thread, so Process returns to its caller
 * before any handler runs. ProcessBySync walks OrderHandlerList in list order and passes the same
 * order to each handler. A failure in one handler is logged as a warning and the remaining
 * handlers still run. Any error outside a single handler, for example while enumerating the list,
 * is logged as an error and ends that pass.
 */
using Ats.Foundation.Utils;
using Brivalin.Common;
using System;
using System.Collections.Generic;
using System.Threading;

namespace Brivalin.DalreTor.Plugin.Trading.Order.Handler
{
    /// <summary>
    /// 订单处理器(Handler)组合类，负责调用各个订单处理器真正进行处理。
    /// </summary>
    public class OrderHandlers : IOrderHandler
    {
        /// <summary>
        /// Starts empty, so Process on a new instance queues work that calls no handler.
        /// </summary>
        private IList<IOrderHandler> _orderHandlerList = new List<IOrderHandler>();

        /// <summary>
        /// 订单处理器(Handler)列表
        /// </summary>
        public IList<IOrderHandler> OrderHandlerList
        {
            get { return _orderHandlerList; }
            set
            {
                // Assigning null is ignored and the current list is kept, so the loop never
                // enumerates a null list.
                if (value != null)
                    _orderHandlerList = value;
            }
        }

        #region IOrderHandler Members

        /// <summary>
        /// 订单消息处理方法（启用另外一个线程来执行真正的处理）
        /// </summary>
        /// <param name="order">需要处理的订单消息</param>
        public void Process(IOrder order)
        {
            // Because the work is queued, handler exceptions never reach the caller of Process.
            ThreadPoolHelper.QueueUserWorkItem(new WaitCallback(ProcessBySync), order);
        }

        /// <summary>
        /// 订单消息处理方法
        /// </summary>
        /// <param name="o">需要处理的订单消息</param>
        private void ProcessBySync(object o)
        {
            // An argument that is not an IOrder becomes null here and is still passed to every
            // handler.
            IOrder order = o as IOrder;

            try
            {
                foreach (IOrderHandler orderHandler in OrderHandlerList)
                {
                    try
                    {
                        orderHandler.Process(order);
                    }
                    catch (Exception e)
                    {
                        // Only the message is logged, and the loop moves on to the next handler.
                        LogHelper.Warn(orderHandler.ToString() + "Process error:" + e.Message);
                    }
                }
            }
            catch (Exception err)
            {
                LogHelper.Error(err);
            }
        }

        #endregion
    }
}
