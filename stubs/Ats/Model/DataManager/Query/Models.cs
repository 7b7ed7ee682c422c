// Stand-in for the Ats server data classes of Ats.Model.DataManager.Query
using System;
using System.Collections.Generic;

namespace Ats.Model.DataManager.Query
{
    public partial class TradingTime
    {
        public string CloseTime { get; set; }
        public int Index { get; set; }
        public string OpenTime { get; set; }
    }
    public partial class WeekTime
    {
        public List<Ats.Model.DataManager.Query.TradingTime> Val { get; set; }
        public int Week { get; set; }
    }
}
