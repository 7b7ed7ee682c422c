/*
 * Registry of ILimitTaker instances that supports add, remove, listing all of them and lookup by
 * submit id.
 */
using System.Collections.Generic;

namespace Brivalin.DalreTor.Plugin.Trading.Order.LimitOrder
{
    public interface ILimitTakerManager
    {
        void Add(ILimitTaker taker);

        void Remove(ILimitTaker taker);

        IList<ILimitTaker> GetAll();

        ILimitTaker Get(string submitId);
    }
}
