/*
 * Holds one limit order for the deal log behind the ILimitOrder interface: an action, an order id,
 * a validity flag, a market-data group, a symbol, the submitting user, a quote id and a gid. All
 * of these are plain read-write properties with no checks.
 */
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.DalreTor.Plugin.Trading.Order.LimitOrder;


namespace Brivalin.DalreTor.Plugin.Trading.DealLog.LimitOrder.Model
{
    #region LimitOrder
    public class LimitOrder : ILimitOrder
    {
        
        #region
        /// <summary>
       ///操作状态
       /// </summary>
        public LimitOrderAction Action
        {
            get;
            set;
        }

        /// <summary>
       ///订单号
       /// </summary>
        public string OrderId
        {
            get;
            set;
        }

        /// <summary>
       ///是否是有效订单
       /// </summary>
        public bool Flag
        {
            get;
            set;
        }

        /// <summary>
       ///MDGroup
       /// </summary>
        public string MDGroup
        {
            get;
            set;
        }

        public string Symbol
        {
            get;
            set;
        }

        /// <summary>
       ///下单的Userid
       /// </summary>
        public string SubmitId
        {
            get;
            set;
        }

        public string QuoteID
        {
            get;
            set;
        }

        /// <summary>
       /// gid
       /// </summary>
        public string Gid
        {
            get;
            set;
        }

        /// <summary>
       /// SecurityType
       /// </summary>
        public string SecurityType
        {
            // There is no setter, so every instance reports "LimitOrder" as its security type,
            // whatever else is set on it.
            get { return "LimitOrder"; }
        }
        #endregion
       

    }
    #endregion

}
