// Stand-in for the Ats server data classes of Ats.Model.DataManager.MarketData
using System;
using System.Collections.Generic;

namespace Ats.Model.DataManager.MarketData
{
    public partial class HrGuideRate
    {
        public decimal Firstq { get; set; }
        public decimal Forthq { get; set; }
        public string Pair { get; set; }
        public decimal Secondq { get; set; }
        public decimal Thirdq { get; set; }
        public string Updatetime { get; set; }
        public string Year { get; set; }
        public decimal Yearavg { get; set; }
    }
}
