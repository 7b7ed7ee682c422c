/*
 * Keeps the latest MktPrice per trading pair in a dictionary keyed by PAIR. onMktData writes
 * entries, getPriceByCurrency reads them back and clear drops them all.
 */
using System.Collections.Generic;
using Ats.Model.DalreTor;

namespace Brivalin.DalreTor.Plugin.Trading.StoplossLimit.Cache
{
    /// <summary>
    /// 价格缓存接口实现
    /// </summary>
    public class MktPriceCache : IMktPriceCache
    {


        /// <summary>
        /// Holds one entry per PAIR value, so a newer price for the same pair replaces the older
        /// one instead of adding a second entry.
        /// </summary>
        private Dictionary<string, MktPrice> dic = new Dictionary<string, MktPrice>();

        public void clear()
        {
            dic.Clear();
        }

        /// <summary>
        /// 传入交易对返回交易价格实体
        /// </summary>
        /// <param name="currency">币种交易对</param>
        /// <returns></returns>
        public MktPrice getPriceByCurrency(string currency)
        {
            // A pair that was never received, or was received before the last clear, returns null
            // instead of throwing.
            if (dic.ContainsKey(currency))
            {
                return dic[currency];
            }
            else
            { return null; }
        }

        /// <summary>
        /// 收到后更新缓存
        /// </summary>
        /// <param name="price"></param>
        public void onMktData(MktPrice price)
        {
            if (dic.ContainsKey(price.PAIR))
            {
                dic[price.PAIR] = price;
            }
            else
            {
                dic.Add(price.PAIR, price);
            }
        }
    }
}
