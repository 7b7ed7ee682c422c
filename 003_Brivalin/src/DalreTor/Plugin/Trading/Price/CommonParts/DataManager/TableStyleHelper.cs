/*
 * Looks up how many display digits an instrument and currency pair should use, from a fixed table
 * built once in the static constructor. Any combination not in the table, and any null or empty
 * argument, gets 0.
 */
using System.Collections.Generic;

using Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.Models;

namespace Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager
{
    public class TableStyleHelper
    {
        private static Dictionary<string, int> dic;
        private TableStyleHelper()
        {

        }

        static TableStyleHelper()
        {
            dic = new Dictionary<string, int>();
            dic.Add("RETAD.HKD.CNY", 1);
            dic.Add("RETAD.CNY.MYR", 1);
        }

        public static int getDisplayDigits(string instrument, string pair)
        {
            int digits = 0;
            if (!string.IsNullOrEmpty(instrument) && !string.IsNullOrEmpty(pair))
            {
                // The key is instrument and pair joined by a dot, e.g. RETAD and HKD.CNY give
                // RETAD.HKD.CNY, which maps to 1.
                string key = instrument + "." + pair;
                if (dic.ContainsKey(key))
                {
                    digits = dic[key];
                }
            }
            return digits;
        }
    }
}
