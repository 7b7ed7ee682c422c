using System;
using System.Collections.Generic;

namespace Brivalin.DalreTor.Plugin.Trading.FXOption.Model
{
    /// <summary>
    /// 货币对参考市场: reference market, its address and cut time.
    /// </summary>
    [Serializable]
    public class PairMark
    {
        public string Address { get; set; }
        public string ReferenceMkt { get; set; }
        public string Time { get; set; }
    }
}
