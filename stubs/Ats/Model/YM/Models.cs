// Stand-in for the Ats server data classes of Ats.Model.YM
using System;
using System.Collections.Generic;

namespace Ats.Model.YM
{
    public partial class YmApprovelogs
    {
        public string Status { get; set; }
        public string ApproveBy { get; set; }
        public string ApproveMemo { get; set; }
    }
    public partial class YmAtsuser
    {
        public string AuditCurrent { get; set; }
        public string Email { get; set; }
        public string IdNumber { get; set; }
        public string IdType { get; set; }
        public string LoginedStatus { get; set; }
        public string MobilePhone { get; set; }
        public string ParentCode { get; set; }
        public string Password { get; set; }
        public string UserCode { get; set; }
        public string UserName { get; set; }
    }
    public partial class YmBankinscode
    {
        public string BankCode { get; set; }
        public string BankName { get; set; }
    }
    public partial class YmBkCashControl
    {
        public string Bank { get; set; }
        public string BkCashControlType { get; set; }
    }
    public partial class YmBkCashStatus
    {
        public string Bank { get; set; }
        public string DepositIndicator { get; set; }
        public string WithdrawIndicator { get; set; }
    }
    public partial class YmBkCashTime
    {
        public string Bank { get; set; }
        public string ClosedBy { get; set; }
        public string DepositEndTime { get; set; }
        public string DepositStartTime { get; set; }
        public string OperateTime { get; set; }
        public string WithdrawEndTime { get; set; }
        public string WithdrawStartTime { get; set; }
    }
    public partial class YmLoginSet
    {
        public string AccountRole { get; set; }
    }
    public partial class YmLoginSpeSet
    {
        public string Account { get; set; }
    }
    public partial class YmMember
    {
        public string Account { get; set; }
        public string Location { get; set; }
    }
    /// <summary>A bank card bound to an account (Status "1": bound).</summary>
    public partial class YmPpBankinfo
    {
        public string Account { get; set; }
        public string Status { get; set; }
        public string BankCode { get; set; }
        public string CardNo { get; set; }
        public string AccountName { get; set; }
        public string Ccy { get; set; }
        public string Country { get; set; }
        public string IdType { get; set; }
        public string IdNo { get; set; }
        public string ClosedBy { get; set; }
    }
    public partial class YmPpCashLog
    {
        public string Account { get; set; }
    }
    public partial class YmStlBank
    {
        public string StlBankId { get; set; }
    }
    public partial class YmTransferinquiryview { }
}
