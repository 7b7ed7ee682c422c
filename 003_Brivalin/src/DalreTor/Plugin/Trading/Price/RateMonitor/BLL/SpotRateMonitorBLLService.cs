/*
 * Turns rate-monitor actions into calls to the remote task service, and supplies the spot-rate
 * view with its pair lists and quotes. Manual spread, directional spread step, feed, and
 * stop/start for one pair or all pairs each fill the same eight-key parameter dictionary. Each
 * sends it with BaseCommonService.ExcuteTask under ServiceKey.P46010103 and reports
 * WebServicesUtils.CheckResult as a bool. On the read side, GetShowSpotSpread2 loads only pairs
 * that DalretorDataCache has not marked as loaded. It reads their latest prices through
 * GetShowSpotSpread, stores them with spotSpreadCache, marks them loaded, and then answers every
 * requested pair from the cache. GetUsedPairs fetches the category's pairs, keeps the shown ones,
 * sorts them and renumbers their Order. Every method catches exceptions and writes the message to
 * the console, so callers see false, an empty result or a partial result rather than an exception.
 */
using Ats.Model.Pricing;
using Brivalin.Common.Price;
using Brivalin.Common.Core;
using System.Linq;
using Brivalin.Quariro.Utils.Public;
using Brivalin.Quariro.Utils.Managers;
using Brivalin.Common;
using Ats.Foundation.Message.Utils;
using Ats.Message;
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Models;
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager;
using Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.Models;
using System;
using System.Collections.Generic;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.BLL
{
    /// <summary>
    /// Summary description for SpotRateMonitorBLLService.
    /// </summary>
    public class SpotRateMonitorBLLService : ISpotRateMonitorBLLService
    {
        public bool ManualSpreadModify(ManualSpread o)
        {
            // Stays false unless the service call completes, so a thrown exception also reports
            // failure.
            bool rst = false;
            try
            {
                string Type = "";
                // The match ignores case, so "bid" or "Bid" gives "B". Any value other than BID or
                // ASK leaves TYPE empty, and the request is still sent.
                if (o.SpreadType.ToUpper().Equals("BID"))
                {
                    Type = "B";
                }
                if (o.SpreadType.ToUpper().Equals("ASK"))
                {
                    Type = "A";
                }
                // Every request under P46010103 carries the same eight keys, and keys a request
                // does not use are sent as empty strings. The keys are distinct, so Dictionary.Add
                // never throws here.
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("INSTRUMENT", o.PriceCategroyName);
                dic.Add("PAIR", o.PairName);
                dic.Add("OPTION", "10");
                dic.Add("TYPE", Type);
                dic.Add("STEP", "");
                dic.Add("TENOR", o.Tenor);
                dic.Add("SYMBOLTYPE", o.SymbolType);
                dic.Add("VALUE", o.Spread.ToString());
                // A false result from the service and a caught exception both make the method
                // return false.
                rst = WebServicesUtils.CheckResult(BaseCommonService.ExcuteTask(ServiceKey.P46010103, dic));
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return rst;
        }

        /// <summary>
        /// 现货点差调整
        /// </summary>
        public bool DirectionSpotSpreadModify(DirectionSpotSpread o)
        {
            // The direction is sent as OPTION together with a step size. Unlike the manual change,
            // this request carries no explicit value.
            bool rst = false;
            try
            {
                string Option = "";
                // The mapping is Top "0", Bottom "1", Left "2", Right "3". Any other direction
                // leaves OPTION empty.
                if (o.SpotSpreadModifyDirection.Equals(Direction.Top))
                {
                    Option = "0";
                }
                if (o.SpotSpreadModifyDirection.Equals(Direction.Bottom))
                {
                    Option = "1";
                }
                if (o.SpotSpreadModifyDirection.Equals(Direction.Left))
                {
                    Option = "2";
                }
                if (o.SpotSpreadModifyDirection.Equals(Direction.Right))
                {
                    Option = "3";
                }

                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("INSTRUMENT", o.PriceCategroyName);
                dic.Add("PAIR", o.PairName);
                dic.Add("OPTION", Option);
                dic.Add("TYPE", "");
                // The step amount comes from Unit, and the symbol type is always SPOT whatever the
                // caller's data.
                dic.Add("STEP", o.Unit.ToString());
                dic.Add("TENOR", o.Tenor);
                dic.Add("SYMBOLTYPE", SpreadType.SPOT);
                dic.Add("VALUE", "");
                rst = WebServicesUtils.CheckResult(BaseCommonService.ExcuteTask(ServiceKey.P46010103, dic));
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return rst;
        }

        /// <summary>
        /// Sends OPTION "8" for a single pair, with the category, tenor and spread type taken from
        /// the feed.
        /// </summary>
        public bool Feed(Feed feed)
        {
            bool rst = false;
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("INSTRUMENT", feed.PriceCategroyName);
                dic.Add("PAIR", feed.PairName);
                dic.Add("OPTION", "8");
                dic.Add("TYPE", "");
                dic.Add("STEP", "");
                dic.Add("TENOR", feed.Tenor);
                dic.Add("SYMBOLTYPE", feed.SpreadType);
                dic.Add("VALUE", "");
                rst = WebServicesUtils.CheckResult(BaseCommonService.ExcuteTask(ServiceKey.P46010103, dic));
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return rst;
        }

        /// <summary>
        /// Only the first feed's category and tenor are sent, with PAIR left empty. The number of
        /// items in the list does not change the request.
        /// </summary>
        public bool FeedAll(IList<Feed> feedList)
        {
            bool rst = false;
            try
            {
                // A null or empty list sends nothing and returns false.
                if (feedList != null && feedList.Count > 0)
                {
                    Dictionary<string, string> dic = new Dictionary<string, string>();
                    dic.Add("INSTRUMENT", feedList[0].PriceCategroyName);
                    dic.Add("PAIR", "");
                    dic.Add("OPTION", "9");
                    dic.Add("TYPE", "");
                    dic.Add("STEP", "");
                    dic.Add("TENOR", feedList[0].Tenor);
                    dic.Add("SYMBOLTYPE", "");
                    dic.Add("VALUE", "");
                    rst = WebServicesUtils.CheckResult(BaseCommonService.ExcuteTask(ServiceKey.P46010103, dic));
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return rst;
        }

        #region ISpotRateMonitorBLLService

        /// <summary>
        /// Returns the names of the shown pairs in the sorted order from GetUsedPairs. The result
        /// is an empty array when there are none.
        /// </summary>
        public string[] GetShowPairs(string pricecategroyName)
        {
            string[] showPairStr = new string[0];
            List<Pair> showPair = GetUsedPairs(pricecategroyName);
            if (showPair != null)
            {
                showPairStr = new string[showPair.Count];
                for (int i = 0; i < showPairStr.Length; i++)
                {
                    showPairStr[i] = showPair[i].PairName;
                }
            }
            return showPairStr;
        }

        /// <summary>
        /// 获取现货信息
        /// </summary>
        /// <param name="pricecategroyId">价格品牌id</param>
        public IList<MQMessageBo> GetShowSpotSpread2(string pricecategroyId, string pricecategroyName, string[] showPairs)
        {
            //判断是否需要从DB加载
            List<string> loadDBPairList = new List<string>();
            // For example, with showPairs {A, B} where A is already marked loaded, only B is read
            // from the price service. Both A and B are still returned from the cache.
            foreach (string pairsnameitem in showPairs)
            {
                bool blLoadDB = DalretorDataCache.IsLoadDB(pricecategroyName, pairsnameitem, SpreadType.SPOT);
                if (!blLoadDB)
                {
                    loadDBPairList.Add(pairsnameitem);
                }
            }
            //从DB加载数据
            if (loadDBPairList.Count > 0)
            {
                // Only the pairs that are not yet loaded are requested. This avoids overwriting
                // cached entries that later updates may already have changed.
                IList<SpotSpread> lt = GetShowSpotSpread(pricecategroyId, pricecategroyName, loadDBPairList.ToArray());
                #region 加载数据到内存
                //加载数据到内存
                spotSpreadCache(lt);
                //加载状态到内存
                DalretorDataCache.LoadDB(pricecategroyName, loadDBPairList.ToArray(), new string[] { SpreadType.SPOT });
                #endregion
            }
            // Answers for all requested pairs, so pairs that the price service skipped are simply
            // missing from the result unless they were cached earlier.
            return DalretorDataCache.Get(pricecategroyName, showPairs, new string[] { SpreadType.SPOT });
        }

        /// <summary>
        /// Copies each quote into an MQMessageBo and stores it with DalretorDataCache.Set. Tenor
        /// and SpreadType are fixed to SPOT.
        /// </summary>
        private void spotSpreadCache(IList<SpotSpread> lt)
        {
            foreach (SpotSpread item in lt)
            {
                MQMessageBo mq = new MQMessageBo();
                mq.Ask = item.Ask;
                mq.Bid = item.Bid;
                mq.BidPt = item.BidSpread;
                mq.AskPt = item.AskSpread;
                // The AttnBid and GenBid values are carried in the Annt and AnntPt fields of the
                // message.
                mq.Annt = item.AttnBid;
                mq.AnntPt = item.GenBid;
                mq.Tenor = "SPOT";
                mq.Pair = item.PairName;

                // The category name is stored in Type, which is the key DalretorDataCache.Get is
                // queried with.
                mq.Type = item.PriceCategroyName;
                mq.Time = item.Time;
                mq.Status = item.Status;
                mq.UserName = item.UserName;
                mq.Dps_1 = item.Dps_1;
                mq.SpreadType = SpreadType.SPOT;

                // The second bid/ask pair and its spreads are copied alongside the first.
                mq.Ask2 = item.Ask2;
                mq.Bid2 = item.Bid2;
                mq.Bid2Pt = item.BidSpread2;
                mq.Ask2Pt = item.AskSpread2;

                DalretorDataCache.Set(mq);
            }
        }
        /// <summary>
        /// 获取现货信息
        /// </summary>
        /// <param name="pricecategroyId">价格品牌id</param>
        public IList<SpotSpread> GetShowSpotSpread(string pricecategroyId, string pricecategroyName, string[] showPairs)
        {
            // Builds one SpotSpread for each pair that has a price. Pairs the price service
            // returns nothing for are left out.
            IList<SpotSpread> tlt = new List<SpotSpread> { };
            // This dictionary is never read.
            Dictionary<string, SpotSpread> dic = new Dictionary<string, SpotSpread>();
            try
            {
                // the feed's latest spot quote of each pair (the price service's rates)
                IPrice price = SpringHelper.GetObject<IPrice>("PricingHandler");
                foreach (string pair in showPairs)
                {
                    // Each pair is requested with Type "01" and the pair name as the symbol.
                    OfrRate rate = price.GetNewPrice(new PriceParas { Type = "01", Symbol = pair });
                    if (rate == null || rate.NOMDEntries == null) continue;
                    // The bid comes from the first entry marked "B" and the ask from the first
                    // marked "S". A missing side or a null price gives 0.
                    decimal bid = rate.NOMDEntries.Where(e => e.BySlDrc_Cd == "B").Select(e => e.Ofr_Prc ?? 0m).FirstOrDefault();
                    decimal ask = rate.NOMDEntries.Where(e => e.BySlDrc_Cd == "S").Select(e => e.Ofr_Prc ?? 0m).FirstOrDefault();
                    // the feed's rate as the published quote carries it (Bid2/Ask2, which the table shows) and, no spread
                    // added yet, as the quoted rate (Bid/Ask)
                    tlt.Add(new SpotSpread { PriceCategroyName = pricecategroyName, PairName = pair, SymbolType = SpreadType.SPOT, Dps_1 = (int)(rate.Dpnbt ?? 4),
                        Bid = bid, Ask = ask, Bid2 = bid, Ask2 = ask });
                }
            }
            catch (Exception e)
            {
                // An exception part way through keeps the pairs already added, so the caller can
                // get a partial list.
                Console.WriteLine(e.Message);
            }
            if (tlt == null)
            {
                tlt = new List<SpotSpread> { };
            }
            return tlt;
        }

        /// <summary>
        /// Sends OPTION "4" with TYPE "F" for one pair, tenor and spread type.
        /// </summary>
        public bool Stop(string pricecategroyName, string pairName, string tenor, string spreadType)
        {
            bool rst = false;
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("INSTRUMENT", pricecategroyName);
                dic.Add("PAIR", pairName);
                dic.Add("OPTION", "4");
                dic.Add("TYPE", "F");
                dic.Add("STEP", "");
                dic.Add("TENOR", tenor);
                dic.Add("SYMBOLTYPE", spreadType);
                dic.Add("VALUE", "");
                rst = WebServicesUtils.CheckResult(BaseCommonService.ExcuteTask(ServiceKey.P46010103, dic));

                // This line is logged whenever the call returns without an exception, even if the
                // result check fails.
                Console.WriteLine(pairName + tenor + " stop");
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return rst;
        }

        /// <summary>
        /// Applies to the whole category and tenor: PAIR and SYMBOLTYPE are sent empty, and the
        /// pairs array is not sent.
        /// </summary>
        public bool StopAll(string pricecategroyName, string[] pairs, string tenor)
        {
            bool rst = false;
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("INSTRUMENT", pricecategroyName);
                dic.Add("PAIR", "");
                dic.Add("OPTION", "6");
                dic.Add("TYPE", "F");
                dic.Add("STEP", "");
                dic.Add("TENOR", tenor);
                dic.Add("SYMBOLTYPE", "");
                dic.Add("VALUE", "");
                rst = WebServicesUtils.CheckResult(BaseCommonService.ExcuteTask(ServiceKey.P46010103, dic));
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return rst;
        }

        /// <summary>
        /// Sends OPTION "5" with TYPE "F" for one pair. Apart from the OPTION code and its log
        /// text, it matches Stop.
        /// </summary>
        public bool Start(string pricecategroyName, string pairName, string tenor, string spreadType)
        {
            bool rst = false;
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("INSTRUMENT", pricecategroyName);
                dic.Add("PAIR", pairName);
                dic.Add("OPTION", "5");
                dic.Add("TYPE", "F");
                dic.Add("STEP", "");
                dic.Add("TENOR", tenor);
                dic.Add("SYMBOLTYPE", spreadType);
                dic.Add("VALUE", "");
                rst = WebServicesUtils.CheckResult(BaseCommonService.ExcuteTask(ServiceKey.P46010103, dic));

                Console.WriteLine(pairName + tenor + " Start");
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return rst;
        }

        /// <summary>
        /// Sends OPTION "7" for the whole category and tenor, with PAIR and SYMBOLTYPE left empty.
        /// </summary>
        public bool StartAll(string pricecategroyName, string[] pairs, string tenor)
        {
            bool rst = false;
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("INSTRUMENT", pricecategroyName);
                dic.Add("PAIR", "");
                dic.Add("OPTION", "7");
                dic.Add("TYPE", "F");
                dic.Add("STEP", "");
                dic.Add("TENOR", tenor);
                dic.Add("SYMBOLTYPE", "");
                dic.Add("VALUE", "");
                rst = WebServicesUtils.CheckResult(BaseCommonService.ExcuteTask(ServiceKey.P46010103, dic));
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return rst;
        }

        /// <summary>
        /// Reads the price category table from DBCacheManager's cache rather than from a service
        /// call.
        /// </summary>
        public IList<PriceCategroy> GetAllPriceCategroy()
        {
            IList<PriceCategroy> lt = new List<PriceCategroy> { };
            try
            {
                // The "as" cast gives null if the cached entry is not an ATSFeedMessage.
                ATSFeedMessage result = DBCacheManager.Instance.GetCacheDate(CacheTables.PriceCategroy) as ATSFeedMessage;
                if (WebServicesUtils.CheckResult(result))
                {
                    lt = DSKHelper.ATSFeedMessageToObject<PriceCategroy>(result);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            // Guarantees a non-null list for callers even when the conversion returns null.
            if (lt == null)
            {
                lt = new List<PriceCategroy> { };
            }
            return lt;
        }
        /// <summary>
        /// Reads the same cached price category table and converts it the same way as
        /// GetAllPriceCategroy.
        /// </summary>
        public IList<PriceCategroy> GetAllInstrument()
        {
            IList<PriceCategroy> lt = new List<PriceCategroy> { };
            try
            {
                ATSFeedMessage result = DBCacheManager.Instance.GetCacheDate(CacheTables.PriceCategroy) as ATSFeedMessage;
                if (WebServicesUtils.CheckResult(result))
                {
                    lt = DSKHelper.ATSFeedMessageToObject<PriceCategroy>(result);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            if (lt == null)
            {
                lt = new List<PriceCategroy> { };
            }
            return lt;
        }
        /// <summary>
        /// Numbers the pairs 0, 1, 2 and so on in list order. It resets the static Pair.MaxOrder to
        /// 0, which affects every Pair, not just this list.
        /// </summary>
        private void RefreshShowPairsOrder(string pricecategroyName, List<Pair> lt)
        {
            int iOrder = 0;
            Pair.MaxOrder = 0;
            foreach (Pair item in lt)
            {
                item.Order = iOrder;
                iOrder++;
            }
        }
        /// <summary>
        /// Public entry point that renumbers a caller's list the same way, passing an empty
        /// category name.
        /// </summary>
        public void RefreshShowPairsOrder(List<Pair> lt)
        {
            RefreshShowPairsOrder("", lt);
        }
        public List<Pair> GetUsedPairs(string pricecategroyName)
        {
            List<Pair> tlt = new List<Pair>();
            try
            {
                // Fetches the category's pairs from the service with P46010101, keyed by
                // INSTRUMENT_SHORTNAME.
                ATSFeedMessage result = BaseCommonService.ExcuteTask(ServiceKey.P46010101, new Dictionary<string, string> { { "INSTRUMENT_SHORTNAME", pricecategroyName } });
                if (WebServicesUtils.CheckResult(result))
                {
                    // Keeps only pairs whose IsShow is exactly the string "1".
                    tlt = DSKHelper.ATSFeedMessageToObject<Pair>(result).Where(p => "1".Equals(p.IsShow)).ToList();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            if (tlt == null)
            {
                tlt = new List<Pair>();
            }

            //排序
            tlt.Sort();

            // Renumbering comes after sorting, so Order matches each pair's sorted position: three
            // sorted pairs get orders 0, 1 and 2.
            RefreshShowPairsOrder(pricecategroyName, tlt);
            return tlt;
        }
        /// <summary>
        /// 获取所有Ric
        /// </summary>
        public IList<SymBol> GetAllRic()
        {
            IList<SymBol> lt = new List<SymBol> { };
            try
            {
                // Calls P46010102 with no parameters to list all symbols.
                ATSFeedMessage result = BaseCommonService.ExcuteTask(ServiceKey.P46010102);
                if (WebServicesUtils.CheckResult(result))
                {
                    lt = DSKHelper.ATSFeedMessageToObject<SymBol>(result);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            // Returns the empty list if the call fails or throws.
            return lt;
        }
        #endregion
    }
}
