/*
 * Keeps a process-wide, in-memory cache of MQMessageBo quotes grouped by price category, pair and
 * spread type, plus a per-group flag recording whether that group counts as loaded. Set merges
 * incoming messages into their group, LoadDB marks groups as loaded, and the public Get returns
 * cached messages only for groups whose flag is set. Data stored for a group therefore stays out
 * of Get's results until LoadDB has run for that group.
 */
using System;
using System.Collections.Generic;
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Models;

namespace Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager
{
    public class DalretorDataCache
    {
        private static Dictionary<string, bool> dic = new Dictionary<string, bool>();

        private static Dictionary<string, Dictionary<string, MQMessageBo>> dicDataCache = new Dictionary<string, Dictionary<string, MQMessageBo>>();

        private DalretorDataCache()
        {

        }

        /// <summary>
        /// 更新数据，不全部覆盖，根据报价附带字段更新
        /// </summary>
        public static bool Set(MQMessageBo bo)
        {
            bool bSuccessed = true;
            // The group key comes from Type, Pair and SpreadType; inside a group, entries are
            // keyed by bo.Key, so a repeated Key updates the existing entry rather than adding a
            // second one.
            string key = getKey(bo.Type, bo.Pair, bo.SpreadType);
            Dictionary<string, MQMessageBo> dataCache = null;
            try
            {
                if (dicDataCache.ContainsKey(key))
                {
                    dataCache = dicDataCache[key];
                }
                else
                {
                    dataCache = new Dictionary<string, MQMessageBo>();
                    dicDataCache.Add(key, dataCache);
                }

                // For an existing entry only the fields the message carries are copied: those
                // whose HasValue flag is set, a non-null Time and a non-empty UserName. A partial
                // update thus keeps the earlier Bid or Ask, while Status and Note are always
                // overwritten, even with null.
                if (dataCache.ContainsKey(bo.Key))
                {
                    MQMessageBo temp = dataCache[bo.Key];

                    if (bo.BidHasValue)
                    {
                        temp.Bid = bo.Bid;
                    }

                    if (bo.AskHasValue)
                    {
                        temp.Ask = bo.Ask;
                    }

                    if (bo.Bid2HasValue)
                    {
                        temp.Bid2 = bo.Bid2;
                    }
                    if (bo.Ask2HasValue)
                    {
                        temp.Ask2 = bo.Ask2;
                    }
                    if (bo.AnntHasValue)
                    {
                        temp.Annt = bo.Annt;
                    }

                    if (bo.Time.HasValue)
                    {
                        temp.Time = bo.Time;
                    }

                    if (!string.IsNullOrEmpty(bo.UserName))
                    {
                        temp.UserName = bo.UserName;
                    }

                    temp.Status = bo.Status;
                    temp.Note = bo.Note;
                }
                else
                {
                    // A key not seen before stores the message unchanged, with whatever fields it
                    // has.
                    dataCache.Add(bo.Key, bo);
                }
            }
            catch (Exception ex)
            {
                // Any exception stops the merge where it occurred and makes Set return false; the
                // message is only written to the console.
                bSuccessed = false;
                Console.WriteLine(ex.Message);
            }

            return bSuccessed;
        }

        public static IList<MQMessageBo> Get(string pricecategroyName, string[] pairs, string[] spreadTypes)
        {
            List<MQMessageBo> lst = new List<MQMessageBo>();

            // Loops every spread type over every pair; a combination not yet marked by LoadDB is
            // skipped, e.g. pairs {USD/CNY} with spread types {SWAP, FWD} where only SWAP was
            // loaded returns just the SWAP group.
            foreach (string s in spreadTypes)
            {
                foreach (string s1 in pairs)
                {
                    if (IsLoadDB(pricecategroyName, s1, s))
                    {
                        IList<MQMessageBo> lstTemp = Get(pricecategroyName, s1, s);
                        lst.AddRange(lstTemp);
                    }
                }
            }
            return lst;
        }

        /// <param name="pair">具体的某种货币对</param>
        private static IList<MQMessageBo> Get(string pricecategroyName, string pair, string spreadType)
        {
            List<MQMessageBo> lst = new List<MQMessageBo>();

            string key = getKey(pricecategroyName, pair, spreadType);
            if (dicDataCache.ContainsKey(key))
            {
                Dictionary<string, MQMessageBo> dataCache = dicDataCache[key];
                lst.AddRange(dataCache.Values);
            }

            return lst;
        }

        public static bool IsLoadDB(string pricecategroyName, string pair, string spreadType)
        {
            bool bSuccess = false;
            // Reading the flag also registers an absent key as false, so this call adds entries to
            // the flag table but never marks a group as loaded.
            string key = getKey(pricecategroyName, pair, spreadType);
            if (dic.ContainsKey(key))
            {
                bSuccess = dic[key];
            }
            else
            {
                dic.Add(key, bSuccess);
            }

            return bSuccess;
        }

        /// <summary>
        /// Marks every pair and spread type combination as loaded; it only sets flags and stores no
        /// quote data.
        /// </summary>
        public static void LoadDB(string pricecategroyName, string[] pairs, string[] spreadTypes)
        {
            bool bSuccess = true;
            foreach (string s in spreadTypes)
            {
                foreach (string s1 in pairs)
                {
                    string key = getKey(pricecategroyName, s1, s);
                    if (dic.ContainsKey(key))
                    {
                        dic[key] = bSuccess;
                    }
                    else
                    {
                        dic.Add(key, bSuccess);
                    }
                }
            }
        }

        private static string getKey(string pricecategroyName, string pair, string spreadType)
        {
            // Slashes in the pair become dots, e.g. category RETAD, pair USD/CNY and spread type
            // FWD give RETAD.USD.CNY.FWD; a null pair or spread type throws here.
            return string.Format("{0}.{1}.{2}", pricecategroyName, pair.Replace("/", "."), spreadType.ToString());
        }

    }
}
