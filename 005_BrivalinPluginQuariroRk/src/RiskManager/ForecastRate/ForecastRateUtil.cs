/*
 * Builds a 1M to 12M forecast rate curve from two sources, and fetches source data from remote
 * services. Quoted points are turned into mid rates keyed by tenor, and the other source's four
 * fixed tenors are copied out. Each set is then filled to twelve months by straight-line
 * interpolation between 1M, 3M, 6M and 12M. mix blends the two curves month by month, weighting
 * the quoted side 70% and falling back to whichever side is present. The Select methods serialize
 * a Condition and call a named service operation through ServersHelper.
 */
using System;
using System.Collections.Generic;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Model.RiskManager;
using Ats.Model.DataManager.StaticData;
using Ats.Message;

namespace Brivalin.Plugin.Quariro.Rk.RiskManager.ForecastRate
{
    public class ForecastRateUtil
    {
        /// <summary>
        /// Both inputs must yield the 1M, 3M, 6M and 12M keys, or computeExtend throws
        /// KeyNotFoundException. The result always holds exactly the twelve keys 1M to 12M.
        /// </summary>
        public static Dictionary<string, decimal?> compute(List<Points> reuters, Forecastrate ixridex)
        {
            Dictionary<string, decimal?> a = computeReuters(reuters);
            Dictionary<string, decimal?> b = computeIxridex(ixridex);
            return mix(a, b);
        }

        public static Dictionary<string, decimal?> computeReuters(List<Points> reuters)
        {
            int divisor = 2;

            Dictionary<string, decimal?> result = new Dictionary<string, decimal?>();

            for (int i = 0; i < reuters.Count; i++)
            {
                Points p = reuters[i];
                string shortname = p.MaturityShortname;
                // 1Y is renamed so the 12M lookup in computeExtend finds it. A separate point
                // already named 12M would then make Add throw on the duplicate key.
                if (shortname.Equals("1Y"))
                {
                    shortname = "12M";
                }
                decimal? a = p.Ask;
                decimal? b = p.Bid;
                // A null bid or ask makes the mid null, and interpolation from a null base tenor
                // then yields null.
                decimal? sum = a+b;
                // Example: ask 2.4 and bid 2.2 give a sum of 4.6 and a mid of 2.3.
                decimal? div = sum / divisor;

                result.Add(shortname, div);
            }
            return computeExtend(result);
        }
        public static Dictionary<string, decimal?> computeIxridex(Forecastrate ixridex)
        {
            Dictionary<string, decimal?> result = new Dictionary<string, decimal?>();
            result.Add("1M", ixridex.OneMonth);
            result.Add("3M", ixridex.ThreeMonth);
            result.Add("6M", ixridex.SixMonth);
            result.Add("12M", ixridex.OneYear);
            return computeExtend(result);
        }
        /// <summary>
        /// 横向扩展期限
        /// </summary>
        /// <param name="basal">1M 3M 6M 12M为基础</param>
        public static Dictionary<string, decimal?> computeExtend(Dictionary<string, decimal?> basal)
        {
           
            decimal? _1M = basal["1M"];
            decimal? _3M = basal["3M"];
            decimal? _6M = basal["6M"];
            decimal? _12M = basal["12M"];

            // The loop skips 3 and 6 and stops below 12, so only the gaps between base tenors are
            // added: 2M from 1M and 3M, 4M and 5M from 3M and 6M, and 7M to 11M from 6M and 12M.
            // The input dictionary itself is extended and returned, and a key already present
            // makes Add throw ArgumentException.
            for (int i = 2; i < 12; i++)
            {

                if (i == 2)//特殊推导月份
                {
                    decimal? r = computeExtendSingle(_3M, _1M, 3, 1, 2);
                    basal.Add(i.ToString() + "M", r);
                }
                else if (i > 3 && i < 6)
                {
                    decimal? r = computeExtendSingle(_6M, _3M, 6, 3, i); 
                    basal.Add(i.ToString() + "M", r);
                }
                else if (i > 6 && i < 12)
                {
                    decimal? r = computeExtendSingle(_12M, _6M, 12, 6, i); 
                    basal.Add(i.ToString() + "M", r);
                }
            }
            return basal;
        }

        /// <summary>
        /// 计算单条
        /// </summary>
        public static decimal? computeExtendSingle(decimal? big, decimal? small, int bigtag, int smalltag, int tag)
        {

            decimal? d1 = new decimal?();
            decimal? d2 = new decimal?();


            decimal? d = big - small;
            if (d == null) return null;
            d1 = tag-smalltag;
            d2 = bigtag - smalltag;

            // A null bound returns a null month above, which mix fills from the other source.
            // Example: small 2.0 at 3M, big 2.6 at 6M, tag 4 gives
            // 0.6*1/3 = 0.2, then 2.2.
            decimal res1 = decimal.Divide(d.Value * d1.Value, d2.Value);

            // Only the interpolated increment is rounded to six places, away from zero, before the
            // lower bound is added back.
            decimal result1 = decimal.Round(res1, 6, MidpointRounding.AwayFromZero);

            decimal? result2 = result1 + small;
            return result2;
       
        }


        /// <summary>
        /// Example: reuters 2.0 and ixridex 3.0 give 1.4 + 0.9 = 2.3. When both are null, the null
        /// ixridex value is returned.
        /// </summary>
        public static decimal? mixSingle(decimal? reuters, decimal? ixridex)
        {
            decimal? t = new decimal?();
            if (reuters == null) return ixridex;
            else if (ixridex == null)   return reuters;
            else if(reuters!=null&&ixridex!=null) return decimal.Add(reuters.Value * 0.7m,ixridex.Value*0.3m);
            return t;
        }
        public static Dictionary<string, decimal?> mix(Dictionary<string, decimal?> reuters, Dictionary<string, decimal?> ixridex)
        {
            Dictionary<string, decimal?> mix = new Dictionary<string, decimal?>();
            // Reads keys 1M through 12M from both curves, so each must already be extended by
            // computeExtend or the indexer throws.
            for (int i = 1; i < 13; i += 1)
            {
                decimal? r = reuters[i + "M"];
                decimal? h = ixridex[i + "M"];
                decimal? m = mixSingle(r, h);
                mix.Add(i + "M", m);
            }

            return mix;
        }


        public static AtsMsg<List<Points>> Select(Condition queryCondition)
        {

            // The serialized condition is the only argument sent to the remote select operation,
            // and the reply comes back wrapped in AtsMsg.
            string conditionString = MsgHelper.Serializer<Condition>(queryCondition);

            return ServersHelper.GetResultMSG<List<Points>>("/ats/services/IPointsService?wsdl",
                 "IPointsService",
                 "select",
                 conditionString);
        }
        public static AtsMsg<List<HrForecastrate>> SelectHrForecastrate(Condition queryCondition)
        {

            string conditionString = MsgHelper.Serializer<Condition>(queryCondition);

            return ServersHelper.GetResultMSG<List<HrForecastrate>>("/ats/services/IHrForecastrateService?wsdl",
                 "IHrForecastrateService",
                 "select",
                 conditionString);
        }

        public static ATSFeedMessage selectDisaply(string pair)
        {
            // Passes the pair string to the selectByPair operation and returns the feed message
            // from ServersHelper as is.
            return ServersHelper.GetResultAtsFeedMSG(
               "ats/services/IDisplayForecastResultService?wsdl",
               "IDisplayForecastResultServiceService",
               "selectByPair",
               true,
               pair);
        }
    }
}
