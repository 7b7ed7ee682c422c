/*
 * Data classes for delta volatility points read from XML, plus a builder that merges ATM, 25D put
 * and 25D call points into one display row per tenor. Both list classes map to a "Delta" element.
 * Their repeated child elements fill the lists directly. getShowList reseeds the shared shoeDic
 * from a caller-supplied tenor dictionary before filling it, so each call starts from fresh
 * placeholders.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Brivalin.Plugin.Quariro.Utilities.Delta
{
    [XmlType("Delta")]
    public class PointListObject
    {
        public string DealDate { set; get; }
        public string CcyPair { set; get; }
        public string VolatilityType { set; get; }
        public string DeltaType { set; get; }

        /// <summary>
        /// With XmlElement on a list, each point is a sibling "Volatility" element with no wrapper
        /// element.
        /// </summary>
        [XmlElement("Volatility")]
        public List<PointObject> List { get; set; }

        public PointListObject()
        {
            // Starts empty rather than null, so callers can add without a null check.
            List = new List<PointObject>();
        }
    }



    [XmlType("Delta")]
    public class PointImplyListObject
    {

        public string DealDate { set; get; }
        public string CcyPair { set; get; }

        [XmlElement("Volatility")]
        public List<PointObject> List { get; set; }
        [XmlElement("AtmVolatility")]
        public List<PointObject> atmList { get; set; }
        [XmlElement("PutVolatility")]
        public List<PointObject> putList { get; set; }
        [XmlElement("CallVolatility")]
        public List<PointObject> callList { get; set; }

        /// <summary>
        /// Tenor-keyed rows reused across getShowList calls; clearDic empties and reseeds it each
        /// time.
        /// </summary>
        Dictionary<string, ShowObject> shoeDic;

        public PointImplyListObject()
        {
            List = new List<PointObject>();
            atmList = new List<PointObject>();
            putList = new List<PointObject>();
            callList = new List<PointObject>();
            shoeDic = new Dictionary<string, ShowObject>();
        }

        /// <summary>
        /// Matching ignores case under the current culture, so "atm" also selects atmList. Any
        /// other label, including an empty one, falls back to List. A null type throws.
        /// </summary>
        public List<PointObject> getList(string type)
        {
            if (type.Equals("ATM", StringComparison.CurrentCultureIgnoreCase))
            {
                return atmList;
            }
            else if (type.Equals("25D PUT", StringComparison.CurrentCultureIgnoreCase))
            {
                return putList;
            }
            else if (type.Equals("25D CALL", StringComparison.CurrentCultureIgnoreCase))
            {
                return callList;
            }
            else
            {
                return List;
            }
        }

        /// <summary>
        /// Reads dic by keys 0 to Count-1, so every one of those keys must exist or a
        /// KeyNotFoundException is thrown. A repeated tenor throws on Add. Each tenor starts with
        /// "-" for all three values.
        /// </summary>
        void clearDic(Dictionary<int, string> dic)
        {
            shoeDic.Clear();
            for (int i = 0; i < dic.Count; i++)
            {
                string t = dic[i];
                ShowObject s = new ShowObject();
                s.Tenor = t;
                s.AtmValue = "-";
                s.CallValue = "-";
                s.PutValue = "-";
                shoeDic.Add(t, s);
            }
        }

        /// <summary>
        /// With dic {0:"1M",1:"BROKEN",2:"3M"} and one ATM point 1M=0.1, this returns two rows in
        /// dic order. The first is 1M with ATM "0.1000" and put/call "-". The second is 3M with all
        /// "-".
        /// </summary>
        public List<ShowObject> getShowList(Dictionary<int, string> dic)
        {
            clearDic(dic);
            List<ShowObject> retList = new List<ShowObject>();
            foreach (PointObject p in atmList)
            {
                // A later point with the same tenor overwrites an earlier one. Tenors absent from
                // dic get a row here but are never returned.
                if (shoeDic.ContainsKey(p.Tenor))
                {
                    shoeDic[p.Tenor].AtmValue = p.Value.ToString("F4");
                }
                else
                {
                    ShowObject s = new ShowObject();
                    s.Tenor = p.Tenor;
                    s.AtmValue = p.Value.ToString("F4");
                    shoeDic.Add(p.Tenor, s);
                }
            }
            foreach (PointObject p in putList)
            {
                if (shoeDic.ContainsKey(p.Tenor))
                {
                    shoeDic[p.Tenor].PutValue = p.Value.ToString("F4");
                }
                else
                {
                    ShowObject s = new ShowObject();
                    s.Tenor = p.Tenor;
                    s.PutValue = p.Value.ToString("F4");
                    shoeDic.Add(p.Tenor, s);
                }
            }
            foreach (PointObject p in callList)
            {
                if (shoeDic.ContainsKey(p.Tenor))
                {
                    shoeDic[p.Tenor].CallValue = p.Value.ToString("F4");
                }
                else
                {
                    ShowObject s = new ShowObject();
                    s.Tenor = p.Tenor;
                    s.CallValue = p.Value.ToString("F4");
                    shoeDic.Add(p.Tenor, s);
                }
            }
            // The output order follows dic's indexes, and the BROKEN label is skipped in any
            // letter case.
            for (int i = 0; i < dic.Count; i++)
            {
                if (!dic[i].Equals("BROKEN", StringComparison.CurrentCultureIgnoreCase))
                    retList.Add(shoeDic[dic[i]]);
            }
            return retList;
        }
    }

    public class ShowObject{
        public string Tenor { get; set; }
        public string AtmValue { get; set; }
        public string PutValue { get; set; }
        public string CallValue { get; set; }
    }



    /// <summary>
    /// Each property maps to a child element of the same name.
    /// </summary>
    [XmlType("Volatility")]
    public class PointObject
    {
        public string DealTime { get; set; }
        public string Tenor { get; set; }
        public double Nothing { get; set; }
        public double Value { get; set; }
    }

}
