/*
 * Backs a forward-rate monitor. It reads price categories from a database cache, asks a task
 * service which pairs are flagged for display, and builds forward quotes for each pair and tenor
 * from a pricing handler looked up through SpringHelper. GetShowFwdAndSwapSpread2 fetches only the
 * pairs whose FWD or SWAP data DalretorDataCache has not yet marked as loaded. It stores their
 * quotes in that cache as MQMessageBo entries and marks them loaded, then reads every requested
 * pair back from the cache. Spread changes are sent to another task as a keyed dictionary. Most
 * readers catch exceptions, print the message to the console and fall back to an empty list or
 * false.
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
namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.BLL
{
    using System;
    using System.Collections.Generic;

    using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager;
    using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Models;
    using Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.Models;

    /// <summary>
    /// 远期价格监控服务。
    /// </summary>
    public class FwdRateMonitorBLLService : IFwdRateMonitorBLLService
    {
        /// <summary>
        /// 获取所有价格类别。
        /// </summary>
        /// <returns>价格类别。</returns>
        public IList<PriceCategroy> GetAllPriceCategroy()
        {

            IList<PriceCategroy> lt = new List<PriceCategroy>();
            try
            {
                // The `as` cast yields null when the cached object is not an ATSFeedMessage, and
                // CheckResult then decides whether the reply is converted at all.
                ATSFeedMessage result = DBCacheManager.Instance.GetCacheDate(CacheTables.PriceCategroy) as ATSFeedMessage;
                if (WebServicesUtils.CheckResult(result))
                {
                    lt = DSKHelper.ATSFeedMessageToObject<PriceCategroy>(result);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            // The converter's result is the only value that can replace the initial list, so this
            // guard means callers never receive null.
            if (lt == null)
            {
                lt = new List<PriceCategroy>();
            }

            return lt;
        }

        /// <summary>
        /// 获取所有交易产品。
        /// </summary>
        /// <returns>交易产品。</returns>
        public IList<PriceCategroy> GetAllInstrument()
        {
            IList<PriceCategroy> lt = new List<PriceCategroy>();
            try
            {
                // This reads the same PriceCategroy cache table as GetAllPriceCategroy, so both
                // methods return the same data.
                ATSFeedMessage result = DBCacheManager.Instance.GetCacheDate(CacheTables.PriceCategroy) as ATSFeedMessage;
                if (WebServicesUtils.CheckResult(result))
                {
                    lt = DSKHelper.ATSFeedMessageToObject<PriceCategroy>(result);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            if (lt == null)
            {
                lt = new List<PriceCategroy>();
            }

            return lt;
        }

        /// <summary>
        /// 获取已经选择展示币对。
        /// </summary>
        /// <param name="pricecategroyName">类别</param>
        /// <returns>已经选择展示币对。</returns>
        public List<Pair> GetUsedPairs(string pricecategroyName)
        {
            List<Pair> lt = new List<Pair>();
            try
            {
                // The category name is sent under the INSTRUMENT_SHORTNAME key of task P46010101.
                ATSFeedMessage result = BaseCommonService.ExcuteTask(ServiceKey.P46010101, new Dictionary<string, string> { { "INSTRUMENT_SHORTNAME", pricecategroyName } });
                if (WebServicesUtils.CheckResult(result))
                {
                    // Only pairs whose IsShow is exactly the string "1" are kept; other values or
                    // null drop the pair.
                    lt = DSKHelper.ATSFeedMessageToObject<Pair>(result).Where(p => "1".Equals(p.IsShow)).ToList();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            if (lt == null)
            {
                lt = new List<Pair>();
            }

            // Sorting relies on Pair's own default comparison, and the resulting order becomes
            // each pair's Order value.
            lt.Sort();
            this.RefreshShowPairsOrder(pricecategroyName, lt);
            return lt;
        }

        private void RefreshShowPairsOrder(string pricecategroyName, List<Pair> lt)
        {
            int i = 0;
            // MaxOrder is static, so resetting it here affects every Pair instance, not just this
            // list.
            Pair.MaxOrder = 0;
            foreach (Pair p in lt)
            {
                // Orders are dense and zero-based in list order: three sorted pairs get 0, 1 and
                // 2.
                p.Order = i;
                i++;
            }
        }

        /// <summary>
        /// 刷新当前展示列表的币对的排序。
        /// </summary>
        /// <param name="lt">币对集合。</param>
        public void RefreshShowPairsOrder(List<Pair> lt)
        {
            // This delegates to the private overload with an empty category name, renumbering the
            // list in its current order without sorting it.
            this.RefreshShowPairsOrder(string.Empty, lt);
        }

        /// <summary>
        /// 获取已经选择展示的币对名称列表。
        /// </summary>
        /// <param name="pricecategroyName">价格名称</param>
        /// <returns>已经选择展示的币对名称列表。</returns>
        public string[] GetShowPairs(string pricecategroyName)
        {
            string[] showPairList = new string[0];
            List<Pair> showPair = this.GetUsedPairs(pricecategroyName);
            // GetUsedPairs always returns a list, so the names are copied in its sorted order;
            // with no shown pairs the result is an empty array.
            if (showPair != null)
            {
                showPairList = new string[showPair.Count];
                for (int i = 0; i < showPairList.Length; i++)
                {
                    showPairList[i] = showPair[i].PairName;
                }
            }

            return showPairList;
        }

        /// <summary>
        /// 获取展示的远期价格和掉期价格。
        /// </summary>
        /// <param name="pricecategroyId">pricecategroyId</param>
        /// <param name="pricecategroyName">price categroy name</param>
        /// <param name="showPairs">展示币对名称</param>
        /// <returns>远期价格和掉期价格。</returns>
        public IList<MQMessageBo> GetShowFwdAndSwapSpread2(string pricecategroyId, string pricecategroyName, string[] showPairs)
        {
            List<string> needLoadPair = new List<string>();
            foreach (string p in showPairs)
            {
                bool isLoadFwd = DalretorDataCache.IsLoadDB(pricecategroyName, p, SpreadType.FWD);
                bool isLoadSwap = DalretorDataCache.IsLoadDB(pricecategroyName, p, SpreadType.SWAP);
                // A pair is refetched if either of its two spread types has not been marked
                // loaded, even when the other one has.
                if ((!isLoadFwd) || (!isLoadSwap))
                {
                    needLoadPair.Add(p);
                }
            }

            if (needLoadPair.Count > 0)
            {
                // GetShowFwdSpread builds only FWD-type entries, yet the LoadDB call below marks
                // both FWD and SWAP as loaded for these pairs, so later calls skip them.
                IList<ForwardSpread> lt = this.GetShowFwdSpread(pricecategroyId, pricecategroyName, needLoadPair.ToArray());
                this.fwdAndSwapSpreadCache(lt);
                DalretorDataCache.LoadDB(pricecategroyName, needLoadPair.ToArray(), new string[2] { SpreadType.FWD, SpreadType.SWAP });
            }

            // The read covers all requested pairs, including ones loaded by earlier calls, not
            // just those fetched just now.
            IList<MQMessageBo> cacheNewData = DalretorDataCache.Get(pricecategroyName, showPairs, new string[2] { SpreadType.FWD, SpreadType.SWAP });

            return cacheNewData;
        }

        private void fwdAndSwapSpreadCache(IList<ForwardSpread> lt)
        {
            foreach (ForwardSpread f in lt)
            {      
                // Each ForwardSpread is mapped to an MQMessageBo: the category name becomes Type
                // and SymbolType becomes SpreadType.
                MQMessageBo m = new MQMessageBo();
                m.Ask = f.Ask;
                m.Bid = f.Bid;
                m.Bid2 = f.Bid2;
                m.Ask2 = f.Ask2;
                m.Tenor = f.Tenor; 
                m.Pair = f.PairName;
                m.Type = f.PriceCategroyName;
                m.SpreadType = f.SymbolType;
                m.Time = f.Time;
                m.Status = f.Status; 
                m.UserName = f.UserName;
                m.Dps_1 = f.Dps_1;
                DalretorDataCache.Set(m);
            }
        }

        /// <summary>
        /// 获取展示的远期价差集合。
        /// </summary>
        /// <param name="pricecategroyId">pricecategroyId</param>
        /// <param name="pricecategroyName">price categroy name</param>
        /// <param name="showPairs">展示币对名称</param>
        /// <returns>远期价格集合。</returns>
        public IList<ForwardSpread> GetShowFwdSpread(string pricecategroyId, string pricecategroyName, string[] showPairs)
        {
            IList<ForwardSpread> lt = new List<ForwardSpread>();

            Dictionary<string, ForwardSpread> dict = new Dictionary<string, ForwardSpread>();
            try
            {
                // the feed's latest forward points of each pair and tenor (the price service's rates)
                IPrice price = SpringHelper.GetObject<IPrice>("PricingHandler");
                // The work grows with the number of pairs times the number of tenors, with one
                // price request for each combination.
                foreach (string pair in showPairs)
                {
                    // GetAllTenors is called inside the pair loop, so the tenor task runs once for
                    // each pair.
                    foreach (Tenors tenor in GetAllTenors())
                    {
                        OfrRate rate = price.GetNewPrice(new PriceParas { Type = "02", Symbol = pair, Tenor = tenor.ShortName });
                        // A pair and tenor with no rate or no entries is skipped, so the result
                        // can have fewer than pairs × tenors items.
                        if (rate == null || rate.NOMDEntries == null) continue;
                        // Bid is the first entry with direction code "B" and ask the first with
                        // "S"; a missing entry or a null price gives 0.
                        decimal bid = rate.NOMDEntries.Where(e => e.BySlDrc_Cd == "B").Select(e => e.Ofr_Prc ?? 0m).FirstOrDefault();
                        decimal ask = rate.NOMDEntries.Where(e => e.BySlDrc_Cd == "S").Select(e => e.Ofr_Prc ?? 0m).FirstOrDefault();
                        // the feed's points as the published quote carries them (Bid2/Ask2, the table's Feed Bid/Ask) and, no
                        // spread added yet, as the quoted points (Bid/Ask)
                        lt.Add(new ForwardSpread { PriceCategroyName = pricecategroyName, PairName = pair, Tenor = tenor.ShortName, NoDay = tenor.Nodays, SymbolType = SpreadType.FWD,
                            Dps_1 = (int)(rate.Dpnbt ?? 4),
                            Bid = bid, Ask = ask, Bid2 = bid, Ask2 = ask });
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            // The list starts non-null and is never reassigned, so this guard does not change the
            // result.
            if (lt == null)
            {
                lt = new List<ForwardSpread>();
            }

            return lt;
        }


        /// <summary>
        /// get all Tenors.
        /// </summary>
        /// <returns>Tenors.</returns>
        public IList<Tenors> GetAllTenors()
        {

            IList<Tenors> lt = new List<Tenors>();
            try
            {
                // Task P46010115 is called without parameters and returns the tenor list used for
                // every pair.
                ATSFeedMessage result = BaseCommonService.ExcuteTask(ServiceKey.P46010115);
                if (WebServicesUtils.CheckResult(result))
                {
                    lt = DSKHelper.ATSFeedMessageToObject<Tenors>(result);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            // Returns the converter's result as is, or the empty list if the check fails or an
            // exception is caught.
            return lt;
        }

        /// <summary>
        /// 修改关联远期价差。
        /// </summary>
        /// <param name="o">关联远期价差。</param>
        /// <returns>是否修改成功。</returns>
        public bool DirectionFwdSpreadModify(DirectionSpotSpread o)
        {
            // Any exception from building or sending the request is printed, and the method then
            // reports false.
            bool isSuccess = false;
            try
            { 
                // Only the tenor carried on the request object is adjusted.
                isSuccess = this.DirectionFwdSpread(o, o.Tenor);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return isSuccess;
        }

        /// <summary>
        /// 修改整个品种的关联远期价差。
        /// </summary>
        /// <param name="o">关联远期价差。</param>
        /// <returns>是否修改成功。</returns>
        public bool DirectionFwdSpreadAllModify(DirectionSpotSpread o)
        {
            bool isSuccess = false;
            try
            {
                // An empty tenor addresses every tenor of the pair.
                isSuccess = this.DirectionFwdSpread(o, string.Empty);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return isSuccess;
        }

        /// <summary>
        /// 发送远期点差调整：the spot command's keys, OPTION 0 to 3 for top, bottom, left and right, forward symbol type.
        /// </summary>
        private bool DirectionFwdSpread(DirectionSpotSpread o, string tenor)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("INSTRUMENT", o.PriceCategroyName);
            dic.Add("PAIR", o.PairName);
            // OPTION is the direction's position in this array: Top "0", Bottom "1", Left "2",
            // Right "3"; any other direction gives "-1".
            dic.Add("OPTION", Array.IndexOf(new Direction[] { Direction.Top, Direction.Bottom, Direction.Left, Direction.Right }, o.SpotSpreadModifyDirection).ToString());
            // TYPE and VALUE are sent as empty strings; STEP carries the unit from the request
            // object.
            dic.Add("TYPE", "");
            dic.Add("STEP", o.Unit);
            dic.Add("TENOR", tenor);
            dic.Add("SYMBOLTYPE", SpreadType.FWD);
            dic.Add("VALUE", "");
            // Success means only that CheckResult accepted the reply from task P46010103.
            return WebServicesUtils.CheckResult(BaseCommonService.ExcuteTask(ServiceKey.P46010103, dic));
        }
    }
}
