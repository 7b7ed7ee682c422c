// Stand-in for the Ats server data classes of Ats.Model.ExternalInterface
using System;
using System.Collections.Generic;

namespace Ats.Model.ExternalInterface
{
    public partial class Acct
    {
        public string currCd1 { get; set; }
        public string custAcctno1 { get; set; }
        public string dpKd { get; set; }
        public string custno { get; set; }
    }
    public partial class CustInfoBankReply
    {
        public string Code { get; set; }
        public CustInfoBankReplyData Data { get; set; }
        public string Msg { get; set; }
    }
    public partial class CustInfoBankReplyData
    {
        public List<f211041> f211041 { get; set; }
    }
    public partial class CustInfoReply
    {
        public string Code { get; set; }
        public CustInfoReplyData Data { get; set; }
        public string Msg { get; set; }
    }
    public partial class CustInfoReplyData
    {
        public List<Acct> acctList { get; set; }
    }
    public partial class CustInfoRequest
    {
        public string Branch { get; set; }
        public string CustNo { get; set; }
        public string ReqType { get; set; }
    }
    public partial class InOutMoneyReply
    {
        public string Code { get; set; }
        public string Msg { get; set; }
    }
    public partial class InOutMoneyRequest { }
    public partial class MarginInRequest { }
    public partial class MarginOutRequest { }
    public partial class MoneyInReply
    {
        public string Code { get; set; }
        public string Msg { get; set; }
    }
    public partial class MoneyInRequest
    {
        public string Branch { get; set; }
        public string ReqType { get; set; }
        public string account { get; set; }
        public string acctNm { get; set; }
        public string bnkAddr { get; set; }
        public string bnkNm1 { get; set; }
        public string bnkNm2 { get; set; }
        public string bnkSwiftcode { get; set; }
        public string chargeFlg { get; set; }
        public string custAcctno { get; set; }
        public string custno { get; set; }
        public string operateby { get; set; }
        public string othrAcctno { get; set; }
        public string swfcd { get; set; }
        public string trdAmt { get; set; }
        public string trdCurr { get; set; }
        public string valuedt { get; set; }
        public string valuedtRule { get; set; }
        public string voucherNo { get; set; }
    }
    public partial class MoneyInoutReply
    {
        public string Code { get; set; }
        public MoneyInoutReplyData Data { get; set; }
        public string Msg { get; set; }
    }
    public partial class MoneyInoutReplyData
    {
        public List<f350271> f350271 { get; set; }
    }
    public partial class MoneyInoutRequest
    {
        public string Branch { get; set; }
        public string ReqType { get; set; }
        public string Swfcd { get; set; }
        public string bnkNm { get; set; }
        public string currCd { get; set; }
    }
    public partial class MoneyOutRequest { }
    public partial class StatusQuery
    {
        public string Code { get; set; }
        public string Msg { get; set; }
    }
    public partial class StatusQueryRequest { }
    public partial class YSMoneyInout
    {
        public string bnkSwiftcode { get; set; }
        public string custAcctno { get; set; }
        public string bnkNm { get; set; }
        public string currCd { get; set; }
    }
    public partial class YSMoneyInoutReply
    {
        public string Code { get; set; }
        public Ats.Model.ExternalInterface.YSMoneyInout Data { get; set; }
        public string Msg { get; set; }
    }
    public partial class f211041
    {
        public string acctNm { get; set; }
        public string bnkAddr { get; set; }
        public string bnkNm1 { get; set; }
        public string bnkNm2 { get; set; }
        public string crdno { get; set; }
        public string swfcd { get; set; }
        public string custno { get; set; }
    }
    public partial class f350271
    {
        public string bnkNm { get; set; }
        public string currCd { get; set; }
    }
}
