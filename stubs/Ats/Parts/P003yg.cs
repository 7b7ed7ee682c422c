// Stand-in for the Ats data classes and data-access members 003's YG money in/out screens use
namespace Ats.Model.PPSvr
{
    public partial class ResqIntoGold
    {
        public string Account { get; set; }
        public string AccountSubNo { get; set; }
        public string Ccy { get; set; }
        public decimal Amount { get; set; }
        public string Memo { get; set; }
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

    public partial class ResqFeeAmount
    {
        public string Account { get; set; }
        public string Bank { get; set; }
        public string Ccy { get; set; }
    }

    public partial class RespFeeAmount
    {
        public string Account { get; set; }
        public string Bank { get; set; }
        public string Ccy { get; set; }
        public decimal FeeAmount { get; set; }
    }
}

namespace Ats.Model.YG
{
    /// <summary>外部借贷方流水: one deposit/withdrawal of a customer through an outside bank.</summary>
    public partial class YgExtCashLog
    {
        public string SerialNo { get; set; }
        public string Client { get; set; }
        public string CustNo { get; set; }
        public string CustAcctno { get; set; }
        public string Direction { get; set; }
        public string Ccy { get; set; }
        public decimal Amount { get; set; }
        public string BankName { get; set; }
        public string OthrAcctno { get; set; }
        public string VoucherNo { get; set; }
        public string Status { get; set; }
        public string ValueDate { get; set; }
        public string Operateby { get; set; }
    }
}

namespace Ats.Model.ExternalInterface
{
    public partial class f211041 { public string custno { get; set; } }
    public partial class f350271 { public string currCd { get; set; } }
    public partial class YSMoneyInout { public string bnkNm { get; set; } public string currCd { get; set; } }
    public partial class Acct { public string custno { get; set; } }
    public partial class InOutMoneyReply { public string Code { get; set; } public string Msg { get; set; } }
    public partial class StatusQuery { public string Code { get; set; } public string Msg { get; set; } }
}

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgExtCashLogDALServer : IDALServer<Ats.Model.YG.YgExtCashLog> { }
}

namespace Ats.Server
{
    public partial class YgExtCashLogDALServer : DALServer<Ats.Model.YG.YgExtCashLog>, Ats.DAL.Interface.YG.IYgExtCashLogDALServer { }
}

namespace Ats.DAL.Interface.Organization
{
    using Ats.Foundation.Message;
    using Ats.Model.ExternalInterface;

    public partial interface ICustInfoDALServer
    {
        AtsMsg<CustInfoReply> ReqCustInfo(CustInfoRequest request);
        AtsMsg<CustInfoBankReply> ReqCustInfoBank(CustInfoRequest request);
        AtsMsg<MoneyInoutReply> ReqMoneyInout(MoneyInoutRequest request);
        AtsMsg<YSMoneyInoutReply> ReqYSMoneyInout(MoneyInoutRequest request);
        AtsMsg<MoneyInReply> ReqInResult(MoneyInRequest request);
        AtsMsg<MoneyInReply> ReqOutResult(MoneyOutRequest request);
        AtsMsg<MoneyInReply> ReqMarginIn(MarginInRequest request);
        AtsMsg<MoneyInReply> ReqMarginOut(MarginOutRequest request);
        AtsMsg<InOutMoneyReply> ASystemIOMoney(InOutMoneyRequest request);
        AtsMsg<StatusQuery> ReqStatusInfo(StatusQueryRequest request);
    }
}

namespace Ats.Model.MarginSvr
{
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
}
