/*
 * MktPrice cache keyed by currency: onMktData feeds prices in, getPriceByCurrency reads them, and
 * clear resets the cache.
 */
using Ats.Model.DalreTor;

namespace Brivalin.DalreTor.Plugin.Trading.StoplossLimit.Cache
{
    public interface IMktPriceCache
    {
        void clear();
        MktPrice getPriceByCurrency(string currency);
        void onMktData(MktPrice price);
    }
}
