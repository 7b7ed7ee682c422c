/*
 * Holds a two-way map between RIC strings and keys, loaded from
 * SpotRateMonitorBLLService.GetAllRic, and answers lookups in both directions. The static
 * constructor makes a first load attempt. Every lookup then goes through ensureRicLoaded, which
 * retries under a lock until a load returns a non-empty list. getAllInstrument separately fetches
 * the instrument short names and keeps them once a fetch succeeds.
 */
using System;
using Ats.Foundation.Utils;
using System.Collections.Generic;
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Models;
using Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.BLL;
using Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.Models;

namespace Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager
{
    /// <summary>
    /// ric主题获取key映射
    /// </summary>
    public class RICTopicMappingHelper
    {

        /// <summary>
        /// ric&key
        /// </summary>
        static BidirectionalMapping<String, String> ricTopicDic;


        /// <summary>
        /// 所有采价品种列表
        /// </summary>
        static IList<string> allInstrumentList;

        /// <summary>
        /// ric映射是否已成功加载
        /// </summary>
        static volatile bool ricLoaded = false;

        /// <summary>
        /// This lock serialises the retried loads.
        /// </summary>
        static readonly object ricLoadLock = new object();

        //加载字典文件
        static RICTopicMappingHelper()
        {
            // The mapping is loaded when the class is first used. If that load fails, it is
            // loaded again on a later lookup.
            ricTopicDic = new BidirectionalMapping<String, String>();
            allInstrumentList = null;

            loadRic();
        }
        /// <summary>
        /// 查询RDM RIC/Key
        /// </summary>
        /// <param name="ric"></param>
        /// <returns>空(未订阅)or key</returns>
        public static string getKeyByRic(String ric)
        {
            ensureRicLoaded();
            String key = "";
            // An unmapped ric returns an empty string rather than null, and DealMQMessage treats
            // that as not subscribed.
            if (ricTopicDic.ContainsT1(ric))
            {
                key = ricTopicDic.GetT2(ric);
            }
            return key;
        }

        /// <summary>
        /// Key获取ric
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static String getRicByKey(String key)
        {
            ensureRicLoaded();
            String ric = "";

            // An unmapped key gives "", which makes RegisterIMQRateListener build the bare topic
            // "CALPUB." and skip subscribing.
            if (ricTopicDic.ContainsT2(key))
            {
                ric = ricTopicDic.GetT1(key);
            }

            return ric;
        }

        public static List<string> getAllRic()
        {
            ensureRicLoaded();
            return ricTopicDic.GetAllT1();
        }

        private static void ensureRicLoaded()
        {
            if (!ricLoaded)
            {
                lock (ricLoadLock)
                {
                    // The flag is checked again inside the lock, so threads that waited on the
                    // lock do not repeat a load that has just succeeded.
                    if (!ricLoaded)
                    {
                        loadRic();
                    }
                }
            }
        }
        
        //加载字典文件
        private static void loadRic()
        {
            SpotRateMonitorBLLService bll_r = new SpotRateMonitorBLLService();
            IList<SymBol> symbollist = new List<SymBol>();
            try
            {
                symbollist = bll_r.GetAllRic();

                // Each attempt builds a fresh map, so a retry does not add onto entries left by an
                // earlier failed attempt.
                ricTopicDic = new BidirectionalMapping<String, String>();
                addRic(symbollist);
                // GetAllRic returns an empty list when the service fails, so only a non-empty
                // list counts as loaded.
                ricLoaded = symbollist.Count > 0;
               
            }
            catch (Exception ec)
            {
                // A thrown exception leaves ricLoaded false, so the next lookup tries the load
                // again.
                Console.WriteLine(ec.Message);
            }
        }

        /// <summary>
        /// 将ricList 添加到ricTopicDic中 临时修改 去掉算术ric
        /// </summary>
        /// <param name="ricList"></param>
        private static void addRic(IList<SymBol> ricList)
        {
            foreach (SymBol bo in ricList)
            {
                // Rows with an Arithmetic_ShortName are left out, so those RICs have no key and
                // their messages are dropped.
                if (string.IsNullOrEmpty(bo.Arithmetic_ShortName))
                {
                    ricTopicDic.Add(bo.Ric, bo.Key);
                }
            }
        }
        //获取品种
        public static IList<string> getAllInstrument()
        {
            IList<string> arrayList = new List<string>();
            try
            {
                //获取采价品种列表
                if (allInstrumentList == null)
                {
                    SpotRateMonitorBLLService monitor = new SpotRateMonitorBLLService();
                    IList<PriceCategroy> dataList = monitor.GetAllInstrument();
                    foreach (PriceCategroy categroy in dataList)
                    {
                        arrayList.Add(categroy.ShortName);
                    }
                    // The list is stored only after it is fully built. If the fetch throws,
                    // allInstrumentList stays null, null is returned, and the next call fetches
                    // again.
                    allInstrumentList = arrayList;
                }
            }
            catch (Exception ec)
            {
                Console.WriteLine(ec.Message);
            }
            return allInstrumentList;
        }

    }
}
