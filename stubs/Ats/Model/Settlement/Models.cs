// Stand-in for the Ats server data classes of Ats.Model.Settlement
using System;
using System.Collections.Generic;

namespace Ats.Model.Settlement
{
    public partial class Back
    {
        public string code { get; set; }
        public string msg { get; set; }
    }
    public partial class Batch
    {
        public string tradedate { get; set; }
    }
    public partial class Data
    {
        public string Account { get; set; }
        public string ApprovedBy { get; set; }
        public string Bank { get; set; }
        public string Comments { get; set; }
        public string FeeAction { get; set; }
        public decimal FeeAmount { get; set; }
        public string FeeType { get; set; }
        public string OperatedBy { get; set; }
        public string TradeDate { get; set; }
        /// <summary>The posting's result in a batch.</summary>
        public decimal Code { get; set; }
    }
    public partial class Extra
    {
        public string Password { get; set; }
    }
    public partial class StlTask
    {
        public int flag { get; set; }
        public int taskSeq { get; set; }
    }
    public partial class StlTaskControl
    {
        public TaskMsg TASKMSG { get; set; }
        public YmStlBatch YM_STL_BATCH { get; set; }
        public YmStlTaskControl YM_STL_TASK_CONTROL { get; set; }
    }
    public partial class TaskMsg
    {
        public string msg { get; set; }
    }
    public partial class YmBankAccount { }
    public partial class YmPostingMnu
    {
        public string Account { get; set; }
        public string ApprovedBy { get; set; }
        public string Comments { get; set; }
        public string CptyAccount { get; set; }
        public string FeeAction { get; set; }
        public string FeeAmount { get; set; }
        public string FeeType { get; set; }
        public string OperateTime { get; set; }
        public string OperatedBy { get; set; }
        public string PostingEvent { get; set; }
        public string PostingId { get; set; }
        public string PostingTime { get; set; }
        public string SettlementPrice { get; set; }
        public string SourceNo { get; set; }
        public string TradeDate { get; set; }
    }
    public partial class YmStlBatch
    {
        public decimal BatchId { get; set; }
        public string StlBatchStatus { get; set; }
        public string TradeDate { get; set; }
    }
    public partial class YmStlBatchTask
    {
        public string Ignore { get; set; }
        public string Retry { get; set; }
        public string TaskClassName { get; set; }
        public string TaskClassParas { get; set; }
        public string TaskName { get; set; }
        public decimal TaskSeq { get; set; }
        public string TaskToolName { get; set; }
    }
    public partial class YmStlPosting { }
    public partial class YmStlTaskControl
    {
        public string TaskInfo { get; set; }
        public decimal TaskSeq { get; set; }
        public string TaskStatus { get; set; }
        public decimal StlBatchId { get; set; }
        public string TradeDate { get; set; }
    }
    public partial class YmSystemStatus
    {
        public string TradeDate { get; set; }
    }
    public partial class posting
    {
        public decimal Code { get; set; }
        public Data Data { get; set; }
        public Extra Extra { get; set; }
    }
    /// <summary>Several postings sent at once; Code is 1 when every one was posted, else the first other code.</summary>
    public partial class postingBatch
    {
        public decimal Code { get; set; }
        public List<Data> Data { get; set; }
        public Extra Extra { get; set; }
    }
}
