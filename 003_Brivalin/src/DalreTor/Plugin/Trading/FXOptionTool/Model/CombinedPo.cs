/*
 * Groups a table, leg count, chosen pair and per-key prices and vegas; every reference field
 * starts null.
 */
using System.Collections.Generic;
using System.Data;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model
{
    public class CombinedPo
    {
        public DataTable dt;
        public int legNum;
        public string selctPair;
        public Dictionary<string, PricPo> dicPricPo;
        public Dictionary<string, double> dicVega;
    }

}
