// Stand-in for the Ats data-access interface ICustInfoDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Ats.Model.ExternalInterface;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Organization
{
    public partial interface ICustInfoDALServer : IDALServer<Ats.Model.Organization.CustInfo>
    {
        Ats.Model.Organization.CustInfo RequestCustInfoData(string custNo, string branchName);
        Ats.Model.Organization.AccountMsg RequestAcctInfoData(string custNo, string branchName);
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
