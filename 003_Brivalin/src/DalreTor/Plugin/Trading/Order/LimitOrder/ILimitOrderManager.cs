using System.Collections.Generic;

namespace Brivalin.DalreTor.Plugin.Trading.Order.LimitOrder
{
    /// <summary>
    /// Stores limit orders; Get takes the Gid.
    /// </summary>
    public interface ILimitOrderManager
    {
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="limitOrder"></param>
        void Add(ILimitOrder limitOrder);

        /// <summary>
        /// 移除
        /// </summary>
        /// <param name="limitOrder"></param>
        void Remove(ILimitOrder limitOrder);

        /// <summary>
        /// query
        /// </summary>
        /// <returns></returns>
        IList<ILimitOrder> GetAll();

        ILimitOrder Get(string gid);
    }
}
