/*
 * Serves the rate-monitor spread setup by reading pairs, arithmetics, tenors and price categories
 * from the feed service or the database cache, and by turning spread and pair edits into keyed
 * rows. Reads call BaseCommonService.ExcuteTask with a ServiceKey and an optional
 * INSTRUMENT_SHORTNAME argument, check the reply with WebServicesUtils.CheckResult, then convert
 * it with DSKHelper.ATSFeedMessageToObject. Most public methods catch any exception inside their
 * try block, write its message to the console and return a default: an empty list, a new object or
 * a preset flag. GetAvailablePairs builds on GetAllPairs and GetUsedPairs. GetUsedPairs renumbers
 * the shown pairs through RefreshShowPairsOrder, which also resets the shared static
 * Pair.MaxOrder.
 */
using System;
using System.Collections.Generic;
using Brivalin.Common;
using System.Linq;
using Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.Models;
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Models;
using Ats.Pingo.Common;
using Brivalin.Quariro.Utils.Public;
using Brivalin.Quariro.Utils.Managers;
using Ats.Foundation.Message.Utils;
using Ats.Message;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.BLL
{
    /// <summary>
    /// Implements IRateSetupBLLService with no fields, so an instance keeps no state of its own;
    /// the only shared state it touches is the static Pair.MaxOrder.
    /// </summary>
    public class RateSetupBLLService : IRateSetupBLLService
    {
        /// <summary>
        /// 获取所有货币对
        /// </summary>
        /// <param name="pricecategroyName"></param>
        /// <param name="artithmeticName"></param>
        /// <returns></returns>
        public IList<Pair> GetAllPairs(string pricecategroyName, string artithmeticName)
        {
            // Starts as an empty list, so a thrown exception or a failed CheckResult still gives
            // callers an empty list rather than null.
            IList<Pair> resultlist = new List<Pair>();
            try
            {
                // Calls service P46010101 with no arguments, so neither parameter affects the
                // request and pairs are not filtered by category; GetUsedPairs calls the same key
                // with a category filter.
                ATSFeedMessage result = BaseCommonService.ExcuteTask(ServiceKey.P46010101);
                if (WebServicesUtils.CheckResult(result))
                {
                    resultlist = DSKHelper.ATSFeedMessageToObject<Pair>(result);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            // The converter's result may be null; replacing it lets callers such as
            // GetAvailablePairs enumerate the result without a null check.
            if (resultlist == null)
            {
                resultlist = new List<Pair>();
            }
            return resultlist;
        }

        public IList<Arithmetic> GetAllArithmetics(string pricecategroyName)
        {
            IList<Arithmetic> resultlist = new List<Arithmetic>();
            try
            {
                // Unlike GetAllPairs, this passes the price category as INSTRUMENT_SHORTNAME, so
                // the service is asked only for that category's arithmetics.
                ATSFeedMessage result = BaseCommonService.ExcuteTask(ServiceKey.P46010104, new Dictionary<string, string> { { "INSTRUMENT_SHORTNAME", pricecategroyName } });
                if (WebServicesUtils.CheckResult(result))
                {
                    resultlist = DSKHelper.ATSFeedMessageToObject<Arithmetic>(result);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (resultlist == null)
            {
                resultlist = new List<Arithmetic>();
            }
            return resultlist;
        }

        /// <summary>
        /// 获取现汇点差
        /// </summary>
        /// <param name="pricecategroyName"></param>
        /// <param name="artithmeticName"></param>
        /// <param name="pairName"></param>
        /// <returns></returns>
        public SpotSpread GetSpotSpread(string pricecategroyName, string artithmeticName, string pairName)
        {
            // The returned SpotSpread carries the three names from the arguments; its spread
            // values keep whatever defaults SpotSpread gives them.
            SpotSpread resultss = new SpotSpread();
            resultss.ArtithmeticName = artithmeticName;
            resultss.PairName = pairName;
            resultss.PriceCategroyName = pricecategroyName;
            try
            {
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return resultss;
        }
        /// <summary>
        /// 获取远期点差
        /// </summary>
        /// <param name="pricecategroyName"></param>
        /// <param name="artithmeticName"></param>
        /// <param name="pairName"></param>
        /// <returns></returns>
        public IList<ForwardSpread> GetForwardSpread(string pricecategroyName, string artithmeticName, string pairName)
        {
            IList<ForwardSpread> resultlist = new List<ForwardSpread>();
            Dictionary<string, ForwardSpread> dic = new Dictionary<string, ForwardSpread>();
            try
            {
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            // The as cast succeeds only when the list is a List<ForwardSpread>; Sort then orders
            // it with ForwardSpread's default comparer, and any other IList would be returned
            // unsorted.
            List<ForwardSpread> rlist = resultlist as List<ForwardSpread>;
            if (rlist != null)
                rlist.Sort();

            return resultlist;
        }

        /// <summary>
        /// 获取掉期点
        /// </summary>
        /// <param name="pricecategroyName"></param>
        /// <param name="artithmeticName"></param>
        /// <param name="pairName"></param>
        /// <returns></returns>
        public IList<SwapSpread> GetSwapSpread(string pricecategroyName, string artithmeticName, string pairName)
        {
            IList<SwapSpread> resultlist = new List<SwapSpread>();
            Dictionary<string, SwapSpread> dic = new Dictionary<string, SwapSpread>();
            try
            {
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            // Same pattern as GetForwardSpread: only a List<SwapSpread> is sorted, using
            // SwapSpread's default comparer.
            List<SwapSpread> rlist = resultlist as List<SwapSpread>;
            if (rlist != null)
                rlist.Sort();
            return resultlist;
        }

        /// <summary>
        /// 更新点差
        /// </summary>
        /// <param name="pricecategroyName"></param>
        /// <param name="artithmeticName"></param>
        /// <param name="calculationType"></param>
        /// <param name="ss"></param>
        /// <param name="fslt"></param>
        /// <param name="sslt"></param>
        /// <returns></returns>
        public bool UpdateSpread(string pricecategroyName, string artithmeticName, string calculationType,
            SpotSpread ss, IList<ForwardSpread> fslt, IList<SwapSpread> sslt)
        {
            // Stamps the category and arithmetic names onto the caller's objects before the try,
            // so a null ss, fslt or sslt throws to the caller instead of being logged.
            ss.ArtithmeticName = artithmeticName;
            ss.PriceCategroyName = pricecategroyName;
            foreach (var f in fslt)
            {
                f.ArtithmeticName = artithmeticName;
                f.PriceCategroyName = pricecategroyName;
            }
            foreach (var f in sslt)
            {
                f.ArtithmeticName = artithmeticName;
                f.PriceCategroyName = pricecategroyName;
            }
            bool result = false;
            try
            {
                IList<DalretorSpread> spreadlist = new List<DalretorSpread>();
                // A changed spot spread yields three rows with tenor SPOT: BID_SPREAD from
                // BidSpread, ASK_SPREAD from AskSpread and GEN_SPREAD from GenBid.
                if (ss.IsChanged)
                {
                    DalretorSpread yps1 = new DalretorSpread();
                    yps1.IntrumentShortName = ss.PriceCategroyName;
                    yps1.ArithmeticShortName = ss.ArtithmeticName;
                    yps1.PairShortName = ss.PairName;
                    yps1.SpreadTenor = "SPOT";
                    yps1.Fid = "BID_SPREAD";
                    yps1.SpreadType = SpreadType.SPOT;
                    yps1.Value = ss.BidSpread;
                    DalretorSpread yps2 = new DalretorSpread();
                    yps2.IntrumentShortName = ss.PriceCategroyName;
                    yps2.ArithmeticShortName = ss.ArtithmeticName;
                    yps2.PairShortName = ss.PairName;
                    yps2.SpreadTenor = "SPOT";
                    yps2.Fid = "ASK_SPREAD";
                    yps2.SpreadType = SpreadType.SPOT;
                    yps2.Value = ss.AskSpread;
                    DalretorSpread yps3 = new DalretorSpread();
                    yps3.IntrumentShortName = ss.PriceCategroyName;
                    yps3.ArithmeticShortName = ss.ArtithmeticName;
                    yps3.PairShortName = ss.PairName;
                    yps3.SpreadTenor = "SPOT";
                    yps3.Fid = "GEN_SPREAD";
                    yps3.SpreadType = SpreadType.SPOT;
                    yps3.Value = ss.GenBid;
                    spreadlist.Add(yps1);
                    spreadlist.Add(yps2);
                    spreadlist.Add(yps3);
                    // Clearing IsChanged once the rows are built means a later call emits this
                    // spot spread again only if it is marked changed again.
                    ss.IsChanged = false;
                }
                // Each changed forward yields two rows, BID_SPREAD and ASK_SPREAD, which share
                // names and tenor; the chained assignments copy each value into both rows.
                foreach (var f in fslt)
                {
                    if (f.IsChanged)
                    {
                        DalretorSpread yps1 = new DalretorSpread();
                        DalretorSpread yps2 = new DalretorSpread();
                        yps1.ArithmeticShortName = yps2.ArithmeticShortName = f.ArtithmeticName;
                        yps1.IntrumentShortName = yps2.IntrumentShortName = f.PriceCategroyName;
                        yps1.PairShortName = yps2.PairShortName = f.PairName;
                        yps1.SpreadTenor = yps2.SpreadTenor = f.Tenor;
                        yps1.Fid = "BID_SPREAD";
                        yps2.Fid = "ASK_SPREAD";
                        yps1.Value = f.Bid;
                        yps2.Value = f.Ask;
                        // With calculationType "1" both values are divided by 100 in Value's own
                        // numeric type; any other string keeps them as entered. A null
                        // calculationType throws here and is caught below, leaving result false.
                        if (calculationType.Equals("1"))
                        {
                            yps1.Value = yps1.Value / 100;
                            yps2.Value = yps2.Value / 100;
                        }
                        yps1.SpreadType = SpreadType.FWD;
                        yps2.SpreadType = SpreadType.FWD;
                        spreadlist.Add(yps1);
                        spreadlist.Add(yps2);
                        // Cleared here for the same reason as the spot flag, so each forward is
                        // emitted once per change.
                        f.IsChanged = false;
                    }
                }
                // Swap spreads follow the same two-row pattern and scaling as forwards, differing
                // only in SpreadType.SWAP. Example: one changed spot, two changed forwards and no
                // changed swaps give 3 + 2 + 2 = 7 rows.
                foreach (var s in sslt)
                {
                    if (s.IsChanged)
                    {
                        DalretorSpread yps1 = new DalretorSpread();
                        DalretorSpread yps2 = new DalretorSpread();
                        yps1.ArithmeticShortName = yps2.ArithmeticShortName = s.ArtithmeticName;
                        yps1.IntrumentShortName = yps2.IntrumentShortName = s.PriceCategroyName;
                        yps1.PairShortName = yps2.PairShortName = s.PairName;
                        yps1.SpreadTenor = yps2.SpreadTenor = s.Tenor;
                        yps1.Fid = "BID_SPREAD";
                        yps2.Fid = "ASK_SPREAD";
                        yps1.Value = s.Bid;
                        yps2.Value = s.Ask;
                        if (calculationType.Equals("1"))
                        {
                            yps1.Value = yps1.Value / 100;
                            yps2.Value = yps2.Value / 100;
                        }
                        yps1.SpreadType = SpreadType.SWAP;
                        yps2.SpreadType = SpreadType.SWAP;
                        spreadlist.Add(yps1);
                        spreadlist.Add(yps2);
                        s.IsChanged = false;
                    }
                }
                // When nothing was marked changed the list stays empty, and the method returns
                // true at once without building any request rows.
                if (spreadlist == null || spreadlist.Count <= 0)
                {
                    result = true;
                    return result;
                }
                // Each row becomes a string dictionary keyed by the service's column names;
                // Hsspread, Vspread and Value are turned into text with ToString.
                IList<Dictionary<string, string>> newdiclist = new List<Dictionary<string, string>>();
                foreach (DalretorSpread yps in spreadlist)
                {
                    Dictionary<string, string> dic = new Dictionary<string, string>();
                    dic.Add("INSTRUMENT_SHORTNAME", yps.IntrumentShortName);
                    dic.Add("ARITHMETIC_SHORTNAME", yps.ArithmeticShortName);
                    dic.Add("PAIR_SHORTNAME", yps.PairShortName);
                    dic.Add("FID", yps.Fid);
                    dic.Add("SPREAD_TYPE", yps.SpreadType);
                    dic.Add("HSPREAD", yps.Hsspread.ToString());
                    dic.Add("VSPREAD", yps.Vspread.ToString());
                    dic.Add("VALUE", yps.Value.ToString());
                    dic.Add("SPREADTENOR", yps.SpreadTenor);
                    newdiclist.Add(dic);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 获取可用货币对
        /// </summary>
        /// <returns></returns>
        public IList<Pair> GetAvailablePairs(string pricecategroyName)
        {
            IList<Pair> result = new List<Pair>();
            try
            {
                // Available means known but not shown: every pair from GetAllPairs that is absent
                // from GetUsedPairs. Example: all {A, B, C} with used {B} gives {A, C}.
                IList<Pair> all = GetAllPairs(pricecategroyName, null);
                IList<Pair> used = GetUsedPairs(pricecategroyName);
                foreach (Pair p in all)
                {
                    // List.Contains compares with Pair's Equals, so whether two separately
                    // converted Pair objects match depends on how Pair defines equality.
                    if (!used.Contains(p))
                    {
                        result.Add(p);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 获取使用货币对
        /// </summary>
        /// <returns></returns>
        public List<Pair> GetUsedPairs(string pricecategroyName)
        {
            List<Pair> resultlist = new List<Pair>();
            try
            {
                // Uses the same service key as GetAllPairs, but filters by category and then keeps
                // only pairs whose IsShow is the string "1".
                ATSFeedMessage result = BaseCommonService.ExcuteTask(ServiceKey.P46010101, new Dictionary<string, string> { { "INSTRUMENT_SHORTNAME", pricecategroyName } });
                if (WebServicesUtils.CheckResult(result))
                {
                    resultlist = DSKHelper.ATSFeedMessageToObject<Pair>(result).Where(p => "1".Equals(p.IsShow)).ToList();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (resultlist == null)
            {
                resultlist = new List<Pair>();
            }
            // Sorting before renumbering gives the shown pairs consecutive Order values 0, 1, 2
            // and so on in sorted order. Sort runs outside the try, so a comparison failure
            // reaches the caller.
            resultlist.Sort();
            RefreshShowPairsOrder(pricecategroyName,resultlist);
            return resultlist;
        }
        /// <summary>
        /// 获取所有价源
        /// </summary>
        /// <returns></returns>
        public IList<PriceCategroy> GetAllPriceCategroy()
        {
            IList<PriceCategroy> resultlist = new List<PriceCategroy>();
            try
            {
                // Price categories come from the DBCacheManager cache instead of a service call.
                // The as cast gives null when the cached object is not an ATSFeedMessage, and that
                // null is what CheckResult then receives.
                ATSFeedMessage result = DBCacheManager.Instance.GetCacheDate(CacheTables.PriceCategroy) as ATSFeedMessage;
                if (WebServicesUtils.CheckResult(result))
                {
                    resultlist = DSKHelper.ATSFeedMessageToObject<PriceCategroy>(result);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            if (resultlist == null)
            {
                resultlist = new List<PriceCategroy>();
            }
            return resultlist;
        }
        /// <summary>
        /// 获取所有价源
        /// </summary>
        /// <returns></returns>
        public IList<PriceCategroy> GetAllBASEPriceCategroy()
        {
            // Returns the empty list created here whether or not an exception occurs.
            IList<PriceCategroy> resultlist = new List<PriceCategroy>();
            try
            {
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            if (resultlist == null)
            {
                resultlist = new List<PriceCategroy>();
            }
            return resultlist;
        }
        /// <summary>
        /// 更新使用货币对
        /// </summary>
        /// <param name="pricecategroyName"></param>
        /// <param name="arithmeticName"></param>
        /// <param name="lt"></param>
        /// <returns></returns>
        public bool UpdateUsedPairs(string pricecategroyName, string arithmeticName, IList<Pair> lt)
        {
            bool result = false;
            // Stamps the names onto the caller's Pair objects before the try, so a null lt throws
            // to the caller. These stamped objects are the ones the caller keeps.
            foreach (var f in lt)
            {
                f.PriceCategroyName = pricecategroyName;
                f.ArtithmeticName = arithmeticName;
            }
            try
            {
                // The shown pairs go as one comma-separated list in their order; the category's
                // other pairs become hidden.
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("INSTRUMENT_SHORTNAME", pricecategroyName);
                dic.Add("ARITHMETIC_SHORTNAME", arithmeticName);
                // Pair names are joined in list order, so shown pairs EURUSD then USDJPY are sent
                // as "EURUSD,USDJPY".
                dic.Add("PAIRS", string.Join(",", lt.Select(p => p.PairName)));
                // Success is whatever CheckResult reports for the P46010105 reply; an exception
                // leaves result false.
                result = WebServicesUtils.CheckResult(BaseCommonService.ExcuteTask(ServiceKey.P46010105, dic));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }            
            return result;
        }
        /// <summary>
        /// 刷新货币对的排序号
        /// </summary>
        /// <param name="pricecategroyName"></param>
        /// <param name="lt"></param>
        private void RefreshShowPairsOrder(string pricecategroyName, List<Pair> lt)
        {
            // Order is the zero-based list position, so three pairs get Orders 0, 1 and 2.
            int order = 0;
            // Resets the static Pair.MaxOrder, which is shared by every Pair object, each time any
            // list is renumbered.
            Pair.MaxOrder = 0;
            foreach (var lp in lt)
            {
                lp.Order = order;
                order += 1;
            }
        }
        /// <summary>
        /// 更新关系显示
        /// </summary>
        /// <param name="lt"></param>
        public void RefreshShowPairsOrder( List<Pair> lt)
        {
            // Numbering depends only on list order, so the empty category name passed here does
            // not change the result.
            RefreshShowPairsOrder("",lt);
        }

        public Gap GetGap(string pricecategroyName)
        {
            Gap gap = new Gap();
            try
            {
               
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (gap == null)
            {
                gap = new Gap();
            }
            return gap;
        }
        public bool UpdateGap(string pricecategroyName, Gap g)
        {
            bool result = true;
            try
            {
                IList<Dictionary<string, string>> newdiclist = new List<Dictionary<string, string>>();
                // Builds one row for the category with FID from Fid.ASK_SPREAD, HSPREAD and
                // VSPREAD of "0", and the gap's FeGap as text. A null g throws here and is caught,
                // and result stays at its initial true.
                Dictionary<string, string> newdic = new Dictionary<string, string>();
                newdic.Add("INSTRUMENT_SHORTNAME", pricecategroyName);
                newdic.Add("FID", Fid.ASK_SPREAD);
                newdic.Add("HSPREAD", "0");
                newdic.Add("VSPREAD", "0");
                newdic.Add("VALUE", g.FeGap.ToString());
                newdiclist.Add(newdic);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return result;
        }

        public bool NormalOrEmery()
        {
            // Starts true, and nothing in the method changes it before the return.
            bool result = true;
            try
            {
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return result;
        }

        public bool StartNormalOrEmery(bool flag)
        {
            // Starts false, and nothing in the method changes it before the return, whatever flag
            // is passed.
            bool result = false;

            try
            {
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return result;
        }

        public string getCurrentSelectRules(string instrument)
        {
            // Starts as an empty string, which is what callers get back.
            string result = "";
            try
            {
             
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return result;
        }
        public bool UpdateCurrentSelectRules(string arithmeticName, string instrument)
        {
            bool result = false;
            try
            {
                // Uses the same ARITHMETIC_SHORTNAME and INSTRUMENT_SHORTNAME keys as the other
                // request dictionaries here.
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("ARITHMETIC_SHORTNAME", arithmeticName);
                dic.Add("INSTRUMENT_SHORTNAME", instrument);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// alltenors
        /// </summary>
        /// <returns></returns>
        public IList<Tenors> GetAllTenors()
        {
            IList<Tenors> resultlist = new List<Tenors>();
            try
            {
                // Fetches the tenors from P46010115 with no arguments; a failed check or a caught
                // exception returns the empty list created above.
                ATSFeedMessage result = BaseCommonService.ExcuteTask(ServiceKey.P46010115);
                if (WebServicesUtils.CheckResult(result))
                {
                    resultlist = DSKHelper.ATSFeedMessageToObject<Tenors>(result);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return resultlist;
        }
    }
}
