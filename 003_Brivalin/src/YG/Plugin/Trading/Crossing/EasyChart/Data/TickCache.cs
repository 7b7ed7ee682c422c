/*
 * Stores chart rows in memory as one list of comma-separated text rows per condition key, and
 * every access to the dictionary takes a lock on it. History arrives through add, which splits a
 * response blob into rows and replaces the key's list. Live prices arrive through addNewPrice,
 * which appends "time,price" rows to the instrument's sell and buy keys. Readers take counts or
 * copies of a key's rows, and deleteByKey or clear drop them; after that, live ticks for those
 * keys are dropped until history is added again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ats.Model.QuotationAnalysis;
using Brivalin.Common.YG.BaseData;
using Brivalin.Common.YG.RateInternal.DataConvert;
using Brivalin.Common;
using Brivalin.YG.Plugin.Crossing.Utils;
using Ats.Model.Pricing;
using Brivalin.Common.Price;

namespace Brivalin.YG.Plugin.Trading.Crossing.EasyChart.Data
{
    public class TickCache : ITickCache
    {
        public IYGSymbolRtCache IYGSymbolRtCache
        {
            get;
            set;
        }

        public IRic IRic
        {
            get;
            set;
        }

        //通道大小
        private int maxNum = 500;
        public int MaxNum
        {
            get { return maxNum; }
            set { maxNum = value; }
        }
        /// <summary>
        /// 缓存数据
        /// </summary>
        private Dictionary<string, List<string>> dic = new Dictionary<string, List<string>>();

        public void addNewPrice(ExtOfrPrice price)
        {
            // A live price is added only to keys that a history load has already created. Ticks
            // for other instruments are dropped. The time is kept as digits (a quote time may
            // come as HH:mm:ss), the form the data managers parse.
            string key = PriceHelper.GetKey(price.Exrt_Txn_Tpcd, price.Ofr_Grpg_Id, price.Ccypair_Engshtnm, "");
            string ric = IRic.GetRicByKey(key);
            // One instrument has two keys, one per side, so sell and buy prices are kept as
            // separate series.
            string keyS = PriceConvertHelper.getConditionKey(ric, "","S");
            string keyB = PriceConvertHelper.getConditionKey(ric, "", "B");
            // The date and time strings are joined and every colon removed, so a time of 10:06:24
            // becomes 100624 after the date digits.
            string time = (price.Ofr_Dt + price.Ofr_Tm).Replace(":", "");
            lock (dic)
            {
                if (dic.ContainsKey(keyS))
                    dic[keyS].Add(getPriceString(time, (!price.Spot_Sell_Prc.HasValue ? "0": price.Spot_Sell_Prc.Value.ToString())));
                if (dic.ContainsKey(keyB))
                    dic[keyB].Add(getPriceString(time, (!price.Spot_Buy_Prc.HasValue ? "0" : price.Spot_Buy_Prc.Value.ToString())));
            }
        }

        /// <summary>
        /// Produces the two-field row that RealTimePriceDataManager reads as time in field 0 and
        /// price in field 1.
        /// </summary>
        private string getPriceString(string time, string price)
        {
            return string.Format("{0},{1}", time, price);
        }

        /// <summary>
        /// An unknown key gives 0, not an exception.
        /// </summary>
        public int getCountByKey(string key)
        {
            int num = 0;
            lock (dic)
            {
                if (dic.ContainsKey(key))
                {
                    num = dic[key].Count;
                }
            }
            return num;
        }

        /// <summary>
        /// An unknown key gives an empty list, never null.
        /// </summary>
        public List<string> getAllDataByKey(string key)
        {
            List<string> lData = new List<string>();
            lock (dic)
            {
                if (dic.ContainsKey(key))
                {
                    // A copy is returned: live prices are appended on pool threads while callers
                    // read the rows outside the lock.
                    lData = new List<string>(dic[key]);
                }
            }
            return lData;
        }


        public void deleteByKey(string key)
        {
            lock (dic)
            {
                if (dic.ContainsKey(key))
                {
                    dic.Remove(key);
                }
            }
        }

        /// <summary>
        /// 将数据存储到通道
        /// </summary>
        /// <param name="data">数据</param>
        /// <param name="con">条件</param>
        public void add(string data, ConditionParam con)
        {
            parseReqData(data, con);
        }

        //解析数据
        private void parseReqData(string data, ConditionParam con)
        {
            // A blob with no newline, or with the text "null" anywhere in it, is ignored, and the
            // key keeps its previous rows.
            if (!data.Contains("\n") || data.Contains("null")) return;

            string[] s = data.Split('\n');
            // The logged count includes the first line and any blank lines, so it can exceed the
            // number of rows stored.
            LogHelper.Info(string.Format("Symbol:{0}, Type:{1}, Count:{2}", con.INR_DATA_IDF, con.TEXT,s.Length));
            //去除空行
            List<string> lData = new List<string>();
            // Starts at 1, so the first line of the blob is skipped. Each row is trimmed and empty
            // rows are dropped.
            for (int i = 1; i < s.Length; i++)
            {
                s[i] = s[i].Trim();
                if (null != s[i] && s[i].Length > 0) lData.Add(s[i]);
            }
            #region  设置SourceMessageID,BankFlag通道和数据
            string key = PriceConvertHelper.getConditionKey(con);
            lock (dic)
            {
                // The existing list is cleared in place and refilled.
                if (dic.ContainsKey(key))
                {
                    dic[key].Clear();
                    dic[key].AddRange(lData);
                }
                else
                {
                    // A new key stores the freshly built list itself.
                    dic.Add(key, lData);
                }
            }
            #endregion
        }

        /// <summary>
        /// Removes every key, so addNewPrice stores nothing until add creates keys again.
        /// </summary>
        public void clear()
        {
            lock (dic)
            {
                dic.Clear();
            }
        }
    }
}
