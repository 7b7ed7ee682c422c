/*
 * Removes excluded tenors from a list according to spread type. The static constructor builds a
 * table mapping SpreadType.SWAP and SpreadType.FWD to short tenor names. Filter copies every tenor
 * whose ShortName is not excluded for the given type into a new list, and the input list is never
 * modified.
 */
using System;
using System.Collections.Generic;

using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Models;
using Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.Models;

namespace Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager
{
    public class TenorFilterHelper
    {
        private static Dictionary<string, List<string>> dic;

        private TenorFilterHelper()
        {
            
        }

        static TenorFilterHelper()
        {
            // Both lists must be added before the two fill methods run, since those methods index
            // the dictionary directly and would throw on a missing key.
            dic = new Dictionary<string, List<string>>();
            dic.Add(SpreadType.SWAP, new List<string>());
            dic.Add(SpreadType.FWD, new List<string>());

            swapTenorFilterValues();
            fwdTenorFilterValues();
        }
        
        private static void swapTenorFilterValues()
        {
            List<string> lst = dic[SpreadType.SWAP];
            lst.Add("TOD");
            lst.Add("TOM");
            lst.Add("DFT");
            lst.Add("ROL");
        }

        private static void fwdTenorFilterValues()
        {
            List<string> lst = dic[SpreadType.FWD];
            lst.Add("ON");
            lst.Add("TN");
        }

        /// <summary>
        /// 过滤Swap期限
        ///     （XOP规定需要过滤TOD、TOM、DFT和ROL；而Monitor规定需要过滤ON和TN）
        /// </summary>
        public static IList<Tenors> Filter(string spreadType, IList<Tenors> tenors)
        {
            IList<Tenors> lst = new List<Tenors>();
            // A null or empty spread type, a null list, or a spread type with no entry in the
            // table all yield an empty list, not the input unchanged.
            if (!string.IsNullOrEmpty(spreadType) && tenors != null)
            {
                if (dic.ContainsKey(spreadType))
                {
                    var sts = dic[spreadType];                   
                    foreach (var tenor in tenors)
                    {
                        // Matching is exact and case-sensitive, e.g. a FWD tenor with ShortName ON
                        // is dropped while one named on is kept.
                        if (!sts.Contains(tenor.ShortName))
                        {
                            lst.Add(tenor);
                        }
                    }
                }
            }
            return lst;
        }

    }
}
