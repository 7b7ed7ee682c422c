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
    /// <summary>客户额度: one client's credit and margin figures.</summary>
    public partial class YgLimitInfo
    {
        public string Account { get; set; }
        public decimal Total { get; set; }
        public decimal FxexCredit { get; set; }
        public decimal MarginSum { get; set; }
        public decimal AccountValue { get; set; }
        public decimal AvailableMargin { get; set; }
        public decimal UsedMargin { get; set; }
        public decimal ForcedUnwindValue { get; set; }
        public decimal FreezedMargin { get; set; }
        public decimal MaxTradingLimit { get; set; }
        public decimal PL { get; set; }
    }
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
