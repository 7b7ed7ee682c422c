/*
 * Holds limit orders in memory under their Gid; the first order stored for a Gid stays until it is
 * removed.
 */
using System.Collections.Generic;
using System.Linq;
using Brivalin.DalreTor.Plugin.Trading.Order.LimitOrder;

namespace Brivalin.DalreTor.Plugin.Trading.Order.OrderManager
{
    /// <summary>
    /// 限价订单管理器: limit orders keyed by Gid, as InquiryOrderManager keeps inquiry orders.
    /// </summary>
    public partial class LimitOrderManager
    {
        private Dictionary<string, ILimitOrder> dic = new Dictionary<string, ILimitOrder>();

        public void Add(ILimitOrder limitOrder)
        {
            // A second order with a Gid that is already present is ignored, not replaced.
            if (limitOrder != null && !dic.ContainsKey(limitOrder.Gid))
                dic.Add(limitOrder.Gid, limitOrder);
        }

        public void Remove(ILimitOrder limitOrder)
        {
            if (limitOrder != null)
                dic.Remove(limitOrder.Gid);
        }

        public IList<ILimitOrder> GetAll()
        {
            // Returns a new list, so callers can change it without touching the store.
            return dic.Select(lt => lt.Value).ToList();
        }

        public ILimitOrder Get(string gid)
        {
            ILimitOrder limitOrder;
            // An unknown Gid gives null.
            return dic.TryGetValue(gid, out limitOrder) ? limitOrder : null;
        }
    }
}
