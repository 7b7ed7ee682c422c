// Stand-in for the Ats server data classes of Ats.Model.MO.Message
using System;
using System.Collections.Generic;

namespace Ats.Model.MO.Message
{
    /// <summary>A business reply of the order server carrying a quote's status.</summary>
    public partial class BaseBusiness
    {
        public string QuoteReqID { get; set; }
        public string QuoteStatus { get; set; }
    }
    public partial class MarketDataIncrementalRefresh { }
    public partial class QuoteStatusReport
    {
        public string QuoteReqID { get; set; }
        public string QuoteStatus { get; set; }
    }
}
