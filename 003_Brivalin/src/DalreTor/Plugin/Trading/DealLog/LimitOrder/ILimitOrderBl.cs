/*
 * Declares the limit-order query contract and an OnOrderDel callback over IOrder. The contract has
 * a Condition-driven record count and full list, a settable list of display field names, and
 * selectAll returning Pair items.
 */
using System.Collections.Generic;
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.LimitOrder;
using Ats.Foundation.Condition;
using Ats.Model;
using Brivalin.DalreTor.Plugin.Trading.DealLog.Model;

namespace Brivalin.DalreTor.Plugin.Trading.DealLog.LimitOrder
{
    public delegate void OnOrderDel(IOrder order);

    public interface ILimitOrderBLLService
    {
        /// <summary>
        /// 查询记录数
        /// </summary>
        int GetDealLogTotal(Condition Condition);

        IList<DisplayFieldName> DisplayFieldNames { get; set; }

        /// <summary>
        /// 查询所有
        /// </summary>
        IList<ILimitOrder> GetLimitOrder(Condition condition);

        List<Pair> selectAll();

    }
}
