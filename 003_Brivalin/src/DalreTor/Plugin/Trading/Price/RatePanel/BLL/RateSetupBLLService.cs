/*
 * Serves the rate setup panel: it loads currency pairs and tenors from the backend, turns spot,
 * forward and swap spread edits into flat spread rows, and keeps the display order of pairs.
 * Backend reads go through BaseCommonService.ExcuteTask with a ServiceKey, are accepted only when
 * WebServicesUtils.CheckResult passes, and are converted to typed lists by DSKHelper.
 * GetAvailablePairs combines GetAllPairs and GetUsedPairs. GetUsedPairs renumbers Pair.Order and
 * resets the static Pair.MaxOrder, which every Pair shares. Exceptions raised inside the try
 * blocks are written to the console, and the method then returns its default value.
 */
using System;
using System.Collections.Generic;
using Brivalin.Common;
using System.Linq;
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Models;
using Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.Models;
using Ats.Message;
using Ats.Foundation.Message.Utils;
using Brivalin.Quariro.Utils.Public;
using Ats.Pingo.Common;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.BLL
{
    /// <summary>
    ///  Dalretor 实现类  查看或设置rate 设置保证金 
    /// </summary>
    public class RateSetupBLLService : IRateSetupBLLService
    {
        /// <summary>
        /// Both parameters are ignored: the request uses only ServiceKey.GetAllPairs, so every
        /// price category gets the same full pair list. The result is never null. A failed check, a
        /// thrown exception or a null conversion all yield an empty list.
        /// </summary>
        public IList<Pair> GetAllPairs( string pricecategroyName, string artithmeticName)
        {
            IList<Pair> lt = new List<Pair>();
            try
            {
                // The message is converted only when CheckResult accepts it. Otherwise lt keeps
                // the empty list created above.
                ATSFeedMessage msg = BaseCommonService.ExcuteTask(ServiceKey.GetAllPairs);
                if (WebServicesUtils.CheckResult(msg, false))
                {
                    lt = DSKHelper.ATSFeedMessageToObject<Pair>(msg);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            // The conversion helper may hand back null. This guard keeps the non-null contract
            // that GetAvailablePairs relies on when it iterates the result.
            if (lt == null)
            {
                lt = new List<Pair>();
            }
            return lt;
        }

        public IList<Arithmetic> GetAllArithmetics(string pricecategroyName)
        {
            IList<Arithmetic> lt = new List<Arithmetic>();

            try
            {
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (lt == null)
            {
                lt = new List<Arithmetic>();
            }
            return lt;
        }

        /// <summary>
        /// Only the three lookup keys are set on the returned object. PairName matters later
        /// because UpdateSpread reads ss.PairName as it stands, while it overwrites the category
        /// and arithmetic names with its own arguments.
        /// </summary>
        public SpotSpread GetSpotSpread(string pricecategroyName, string artithmeticName, string pairName)
        {
            SpotSpread spotSpread = new SpotSpread();
            spotSpread.ArtithmeticName = artithmeticName;
            spotSpread.PairName = pairName;
            spotSpread.PriceCategroyName = pricecategroyName;
            try
            {

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return spotSpread;
        }

        public IList<ForwardSpread> GetForwardSpread(string pricecategroyName, string artithmeticName, string pairName)
        {
            IList<ForwardSpread> lt = new List<ForwardSpread>();
            Dictionary<string, ForwardSpread> dictd = new Dictionary<string, ForwardSpread>();
            try
            {

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            // The as-cast succeeds because lt was created as a List. Sort then orders the tenors
            // by ForwardSpread's own comparison, which must exist once the list has two or more
            // items.
            List<ForwardSpread> lt1 = lt as List<ForwardSpread>;

            if (lt1 != null)
            {
                lt1.Sort();
            }

            return lt;
        }

        public IList<SwapSpread> GetSwapSpread(string pricecategroyName, string artithmeticName, string pairName)
        {
            IList<SwapSpread> lt = new List<SwapSpread>();
            Dictionary<string, SwapSpread> dictd = new Dictionary<string, SwapSpread>();
            try
            {

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            // Same ordering step as for forward spreads, using SwapSpread's own comparison.
            List<SwapSpread> lt1 = lt as List<SwapSpread>;

            if (lt1 != null)
            {
                lt1.Sort();
            }
            return lt;
        }
        /// <summary>
        /// 设置保证金
        /// </summary>
        /// <param name="pricecategroyName">价格类别</param>
        /// <param name="artithmeticName">划标算法name</param>
        /// <param name="ss">即期保证金</param>
        /// <param name="fslt">远期报价集合</param>
        /// <param name="sslt">掉期保证金</param>
        /// <returns></returns>
        public bool UpdateSpread(string pricecategroyName, string artithmeticName, string calculationType, SpotSpread ss, IList<ForwardSpread> fslt, IList<SwapSpread> sslt)
        {
            // These stamps happen before the try block. A null ss, fslt or sslt therefore throws
            // to the caller instead of being logged, and every row built below carries the
            // category and arithmetic passed to this call.
            ss.ArtithmeticName = artithmeticName;
            ss.PriceCategroyName = pricecategroyName;

            foreach (ForwardSpread fs in fslt)
            {
                fs.ArtithmeticName = artithmeticName;
                fs.PriceCategroyName = pricecategroyName;
            }

            foreach (SwapSpread fs in sslt)
            {
                fs.ArtithmeticName = artithmeticName;
                fs.PriceCategroyName = pricecategroyName;
            }


            bool ret = false;
            try
            {
                IList<DalretorSpread> usls = new List<DalretorSpread>();
                // 即期
                if (ss.IsChanged)
                {
                    // A changed spot spread becomes three rows with tenor "SPOT": BID_SPREAD from
                    // BidSpread, ASK_SPREAD from AskSpread and GEN_SPREAD from GenBid. Spot values
                    // are never scaled by calculationType, unlike forward and swap values.
                    DalretorSpread ysBid = new DalretorSpread();
                    ysBid.IntrumentShortName = ss.PriceCategroyName;
                    ysBid.ArithmeticShortName = ss.ArtithmeticName;
                    ysBid.PairShortName = ss.PairName;
                    ysBid.SpreadTenor = "SPOT";
                    ysBid.Fid = "BID_SPREAD";
                    ysBid.SpreadType = SpreadType.SPOT;
                    ysBid.Value = ss.BidSpread;

                    DalretorSpread ysAsk = new DalretorSpread();
                    ysAsk.IntrumentShortName = ss.PriceCategroyName;
                    ysAsk.ArithmeticShortName = ss.ArtithmeticName;
                    ysAsk.PairShortName = ss.PairName;
                    ysAsk.SpreadTenor = "SPOT";
                    ysAsk.Fid = "ASK_SPREAD";
                    ysAsk.SpreadType = SpreadType.SPOT;
                    ysAsk.Value = ss.AskSpread;

                    DalretorSpread ysGen = new DalretorSpread();
                    ysGen.IntrumentShortName = ss.PriceCategroyName;
                    ysGen.ArithmeticShortName = ss.ArtithmeticName;
                    ysGen.PairShortName = ss.PairName;
                    ysGen.SpreadTenor = "SPOT";
                    ysGen.Fid = "GEN_SPREAD";
                    ysGen.SpreadType = SpreadType.SPOT;
                    ysGen.Value = ss.GenBid;

                    usls.Add(ysBid);
                    usls.Add(ysAsk);
                    usls.Add(ysGen);
                    // The flag is cleared as soon as the rows are queued, so a second call with
                    // the same objects emits no spot rows unless the object is marked changed
                    // again.
                    ss.IsChanged = false;

                }
                //远期
                foreach (ForwardSpread fsd in fslt)
                {

                    // Each changed forward tenor yields exactly two rows, bid and ask, both keyed
                    // by fsd.Tenor. Unchanged tenors are skipped entirely.
                    if (fsd.IsChanged)
                    {
                        DalretorSpread ysBid = new DalretorSpread();
                        DalretorSpread ysAsk = new DalretorSpread();
                        ysBid.ArithmeticShortName = ysAsk.ArithmeticShortName = fsd.ArtithmeticName;
                        ysBid.IntrumentShortName = ysAsk.IntrumentShortName = fsd.PriceCategroyName;
                        ysBid.PairShortName = ysAsk.PairShortName = fsd.PairName;
                        ysBid.SpreadTenor = ysAsk.SpreadTenor = fsd.Tenor;

                        ysBid.Fid = "BID_SPREAD";
                        ysAsk.Fid = "ASK_SPREAD";

                        ysBid.Value = fsd.Bid;
                        ysAsk.Value = fsd.Ask;

                        // When calculationType is "1", both values are divided by 100, so a bid of
                        // 2500 becomes 25. Any other string leaves them as entered. A null
                        // calculationType throws here only if some forward row is changed; the
                        // catch logs it and the method returns false.
                        if (calculationType.Equals("1"))
                        {
                            ysBid.Value = ysBid.Value / 100;
                            ysAsk.Value = ysAsk.Value / 100;
                        }

                        ysBid.SpreadType = SpreadType.FWD;
                        ysAsk.SpreadType = SpreadType.FWD;

                        usls.Add(ysBid);
                        usls.Add(ysAsk);
                        // The flag is reset per tenor right after its two rows are queued.
                        fsd.IsChanged = false;

                    }
                }

                //掉期dalretorspread
                foreach (SwapSpread fsd in sslt)
                {
                    // Swap tenors follow the forward rules exactly, with the same "1" scaling by
                    // 100, but the rows are tagged SpreadType.SWAP.
                    if (fsd.IsChanged)
                    {
                        DalretorSpread ysBid = new DalretorSpread();
                        DalretorSpread ysAsk = new DalretorSpread();
                        ysBid.ArithmeticShortName = ysAsk.ArithmeticShortName = fsd.ArtithmeticName;
                        ysBid.IntrumentShortName = ysAsk.IntrumentShortName = fsd.PriceCategroyName;
                        ysBid.PairShortName = ysAsk.PairShortName = fsd.PairName;
                        ysBid.SpreadTenor = ysAsk.SpreadTenor = fsd.Tenor;

                        ysBid.Fid = "BID_SPREAD";
                        ysAsk.Fid = "ASK_SPREAD";

                        ysBid.Value = fsd.Bid;
                        ysAsk.Value = fsd.Ask;

                        if (calculationType.Equals("1"))
                        {
                            ysBid.Value = ysBid.Value / 100;
                            ysAsk.Value = ysAsk.Value / 100;
                        }

                        ysBid.SpreadType = SpreadType.SWAP;
                        ysAsk.SpreadType = SpreadType.SWAP;

                        usls.Add(ysBid);
                        usls.Add(ysAsk);
                        fsd.IsChanged = false;
                    }
                }
                // When no spot, forward or swap item was marked changed, there is nothing to save.
                // The method returns true at once, so an empty edit counts as success.
                if (usls != null && usls.Count > 0)
                {
                    IList<Dictionary<string, string>> lt = new List<Dictionary<string, string>>();
                    foreach (DalretorSpread ys in usls)
                    {
                        Dictionary<string, string> dics = new Dictionary<string, string>();
                        dics.Add("INSTRUMENT_SHORTNAME", ys.IntrumentShortName);
                        dics.Add("ARITHMETIC_SHORTNAME", ys.ArithmeticShortName);
                        dics.Add("PAIR_SHORTNAME", ys.PairShortName);
                        dics.Add("FID", ys.Fid);
                        dics.Add("SPREAD_TYPE", ys.SpreadType);
                        dics.Add("HSPREAD", ys.Hsspread.ToString());
                        dics.Add("VSPREAD", ys.Vspread.ToString());
                        dics.Add("VALUE", ys.Value.ToString());
                        dics.Add("SPREADTENOR", ys.SpreadTenor);


                        lt.Add(dics);
                    }
                }
                else
                {
                    ret = true;
                    return ret;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return ret;
        }


        /// <summary>
        /// Returns all pairs minus those already used by the category. For example, all {A, B, C}
        /// with used {B} gives {A, C}. Matching uses Pair's equality, so a pair is excluded only if
        /// Pair.Equals considers it equal to a used one.
        /// </summary>
        public IList<Pair> GetAvailablePairs(string pricecategroyName)
        {
            IList<Pair> lt = new List<Pair>();
            try
            {
                IList<Pair> ltAll = GetAllPairs(pricecategroyName, null);

                // Calling GetUsedPairs also renumbers the used pairs' Order and resets
                // Pair.MaxOrder, so this lookup has that shared side effect.
                IList<Pair> ltUsed = GetUsedPairs(pricecategroyName);
                foreach (Pair p in ltAll)
                {
                    if (!ltUsed.Contains(p))
                    {
                        lt.Add(p);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return lt;
        }


        /// <summary>
        /// Returns a list that is never null, sorted by Pair's own comparison, with Order
        /// renumbered from zero.
        /// </summary>
        public List<Pair> GetUsedPairs(string pricecategroyName)
        {
            List<Pair> lt = new List<Pair>();
            try
            {
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            if (lt == null)
            {
                lt = new List<Pair>();
            }
            // Sorting comes before renumbering so that Order matches the sorted position: the
            // first pair after sorting gets 0.
            lt.Sort();
            RefreshShowPairsOrder(pricecategroyName, lt);
            return lt;
        }

        #region IRateSetupBLLService members--更新汇率管理界面所需数据
        /// <summary>
        /// 获取PriceCategroy 集合
        /// </summary>
        /// <returns></returns>
        public IList<PriceCategroy> GetAllBASEPriceCategroy()
        {
            IList<PriceCategroy> lt = new List<PriceCategroy>();
            try
            {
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
        /// 更新pricecategory 使用的pair 集合
        /// </summary>
        /// <param name="pricecategroyName"></param>
        /// <param name="arithmeticName"></param>
        /// <param name="lt"></param>
        /// <returns></returns>
        public bool UpdateUsedPairs(string pricecategroyName, string arithmeticName, IList<Pair> lt)
        {
            bool ret = false;

            foreach (Pair p in lt)
            {
                p.PriceCategroyName = pricecategroyName;
                p.ArtithmeticName = arithmeticName;
            }

            try
            {
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return ret;
        }

        /// <summary>
        /// The category argument is not read. Pair.MaxOrder is static, so resetting it to 0 affects
        /// every Pair. Orders are then assigned in list order, so three pairs receive 0, 1 and 2.
        /// </summary>
        private void RefreshShowPairsOrder(string pricecategroyName, List<Pair> lt)
        {
            int i = 0;
            Pair.MaxOrder = 0;
            foreach (Pair p in lt)
            {
                p.Order = i;
                i += 1;
            }
        }

        /// <summary>
        /// Public entry for callers that have only a list. The empty category string passes through
        /// to the private overload, which does not read it.
        /// </summary>
        public void RefreshShowPairsOrder(List<Pair> lt)
        {
            RefreshShowPairsOrder("", lt);
        }


        /// <summary>
        /// 查询Gap
        /// </summary>
        /// <param name="pricecategroyName"></param>
        /// <returns></returns>
        public Gap GetGap(string pricecategroyName)
        {
            // The result starts as a new Gap and is re-created if null. Callers always receive an
            // object, with default values when nothing is loaded.
            Gap ret = new Gap();
            try
            {
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (ret == null)
            {
                ret = new Gap();
            }
            return ret;
        }

        public bool UpdateGap(string pricecategroyName, Gap g)
        {
            bool ret = true;
            try
            {
                // The gap is expressed as a single spread-style row for the category. Its FID
                // comes from Fid.ASK_SPREAD, the horizontal and vertical spreads are fixed at "0",
                // and VALUE is the text form of g.FeGap.
                IList<Dictionary<string, string>> lt = new List<Dictionary<string, string>>();
                Dictionary<string, string> dics = new Dictionary<string, string>();
                dics.Add("INSTRUMENT_SHORTNAME", pricecategroyName);
                dics.Add("FID", Fid.ASK_SPREAD);
                dics.Add("HSPREAD", "0");
                dics.Add("VSPREAD", "0");
                dics.Add("VALUE", g.FeGap.ToString());

                lt.Add(dics);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return ret;
        }

        public bool NormalOrEmery()
        {
            bool ret = true;
            try
            {
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return ret;
        }


        public bool StartNormalOrEmery(bool flag)
        {
            bool ret = false;
            try
            {
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// Follows the same request, check and convert path as GetAllPairs with
        /// ServiceKey.GetAllTenors. Unlike GetAllPairs, it has no null guard afterward, so whatever
        /// the conversion returns reaches the caller.
        /// </summary>
        public IList<Tenors> GetAllTenors()
        {
            IList<Tenors> lt = new List<Tenors>();
            try
            {
                ATSFeedMessage msg = BaseCommonService.ExcuteTask(ServiceKey.GetAllTenors);
                // When CheckResult rejects the message, the empty list created above is returned
                // unchanged.
                if (WebServicesUtils.CheckResult(msg, false))
                {
                    lt =  DSKHelper.ATSFeedMessageToObject<Tenors>(msg);
                }
                
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return lt;
        }
        #endregion
    }
}
