/*
 * Keeps limit taker views in memory, keyed by the SubmitId of the order each view holds, so a view
 * can only be found once its order has a SubmitId.
 */
using System.Collections.Generic;
using System.Linq;
using Brivalin.DalreTor.Plugin.Trading.Order.LimitOrder;

namespace Brivalin.DalreTor.Plugin.Trading.Order.TakerManager
{
    /// <summary>
    /// 限价单面板管理器: limit taker views keyed by their order's SubmitId, as InquiryTakerManager keeps inquiry panels.
    /// </summary>
    public partial class LimitTakerManager
    {
        private Dictionary<string, ILimitTaker> dic = new Dictionary<string, ILimitTaker>();

        public void Add(ILimitTaker taker)
        {
            // Views without an order or with an empty SubmitId are not stored, and a second view
            // for the same SubmitId does not replace the first.
            if (taker == null || taker.LimitOrder == null) return;
            string submitId = taker.LimitOrder.SubmitId;
            if (string.IsNullOrEmpty(submitId)) return;
            if (!dic.ContainsKey(submitId))
                dic.Add(submitId, taker);
        }

        public void Remove(ILimitTaker taker)
        {
            // Removal uses the order's SubmitId as it stands at the time of the call.
            if (taker != null && taker.LimitOrder != null && taker.LimitOrder.SubmitId != null)
                dic.Remove(taker.LimitOrder.SubmitId);
        }

        public IList<ILimitTaker> GetAll()
        {
            return dic.Select(lt => lt.Value).ToList();
        }

        public ILimitTaker Get(string submitId)
        {
            ILimitTaker taker = null;
            // A null or empty id returns null without touching the dictionary.
            if (!string.IsNullOrEmpty(submitId))
                dic.TryGetValue(submitId, out taker);
            return taker;
        }
    }
}
