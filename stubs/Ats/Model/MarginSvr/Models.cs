// Stand-in for the Ats server data classes of Ats.Model.MarginSvr
using System;
using System.Collections.Generic;

namespace Ats.Model.MarginSvr
{
    public partial class RespAccountbalance
    {
        public List<Ats.Model.MarginSvr.YgLimitInfo> Data { get; set; }
        public int Total { get; set; }
    }
    public partial class RespClientaccountbalance { }
    public partial class RespYgPosting
    {
        public string Code { get; set; }
        public string Message { get; set; }
        public string PostingId { get; set; }
    }
    public partial class ResqClientaccountbalance
    {
        public string Account { get; set; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public bool QueryTotal { get; set; }
    }
    public partial class YgLimitInfo { }
    public partial class YgMarginTrialReply { }
    public partial class YgMarginTrialRequest { }
    public partial class YgPostingReqest
    {
        public string Account { get; set; }
        public string PostingType { get; set; }
        public decimal? Amount { get; set; }
        public string Ccy { get; set; }
        public string Memo { get; set; }
        public string ClosedBy { get; set; }
    }
}
