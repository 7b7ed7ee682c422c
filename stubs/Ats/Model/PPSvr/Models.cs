// Stand-in for the Ats server data classes of Ats.Model.PPSvr
using System;
using System.Collections.Generic;

namespace Ats.Model.PPSvr
{
    /// <summary>Reply of a card or approval request: RetCode "0000" done, else RetMsg says why not.</summary>
    public partial class RespBank
    {
        public string RetCode { get; set; }
        public string RetMsg { get; set; }
    }
    public partial class RespFeeAmount
    {
        public string Account { get; set; }
        public string Bank { get; set; }
        public string Ccy { get; set; }
        public decimal FeeAmount { get; set; }
    }
    public partial class RespSelect
    {
        public string RetCode { get; set; }
        public string RetMsg { get; set; }
        public List<Ats.Model.YM.YmPpBankinfo> BankList { get; set; }
    }
    /// <summary>Change the card OldCardNo of an account to the card described.</summary>
    public partial class ResqAlter : ResqBank
    {
        public string OldCardNo { get; set; }
    }
    /// <summary>An approver's decision (Result) on the approval log row SerialId.</summary>
    public partial class ResqApprove
    {
        public string SerialId { get; set; }
        public string Result { get; set; }
        public string ApproveBy { get; set; }
        public string Memo { get; set; }
    }
    /// <summary>Bind a bank card to an account.</summary>
    public partial class ResqBank
    {
        public string Account { get; set; }
        public string BankCode { get; set; }
        public string CardNo { get; set; }
        public string AccountName { get; set; }
        public string Ccy { get; set; }
        public string Country { get; set; }
        public string IdType { get; set; }
        public string IdNo { get; set; }
        public string ClosedBy { get; set; }
    }
    public partial class ResqDelete
    {
        public string Account { get; set; }
        public string CardNo { get; set; }
        public string ClosedBy { get; set; }
    }
    public partial class ResqFeeAmount
    {
        public string Account { get; set; }
        public string Bank { get; set; }
        public string Ccy { get; set; }
    }
    public partial class ResqGold
    {
        public string Account { get; set; }
        public string AccountSubNo { get; set; }
        public string BankCode { get; set; }
        public string CardNo { get; set; }
        public string Ccy { get; set; }
        public decimal Amount { get; set; }
        public decimal Fee { get; set; }
    }
    public partial class ResqIntoGold
    {
        public string Account { get; set; }
        public string AccountSubNo { get; set; }
        public string Ccy { get; set; }
        public decimal Amount { get; set; }
        public string Memo { get; set; }
    }
    public partial class ResqSelect
    {
        public string Account { get; set; }
    }
    public partial class YgAccountConvertReply { }
    public partial class YgAccountConvertRequest { }
}
