// Stand-in for the Ats server data classes of Ats.Model.MO.Message
using System;
using System.Collections.Generic;

namespace Ats.Model.MO.Message
{
    public partial class MarketDataIncrementalRefresh { }
    public partial class QuoteStatusReport
    {
        public string QuoteReqID { get; set; }
        public string QuoteStatus { get; set; }
    }
}
