// Stand-in for the Ats data-access interface IMarginSvrDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.MarginSvr
{
    public partial interface IMarginSvrDALServer
    {
        AtsMsg<Ats.Model.PPSvr.YgAccountConvertReply> ReqAccountConvert(Ats.Model.PPSvr.YgAccountConvertRequest request);
        AtsMsg<Ats.Model.MarginSvr.YgMarginTrialReply> ReqMarginTrial(Ats.Model.MarginSvr.YgMarginTrialRequest request);
        AtsMsg<Ats.Model.YG.RespYgclientfxpara> SendExCredit(Ats.Model.YG.YgClientFxPara para);
        AtsMsg<Ats.Model.MarginSvr.RespClientaccountbalance> reqClientBalance(Ats.Model.MarginSvr.ResqClientaccountbalance request);
        AtsMsg<Ats.Model.MarginSvr.RespAccountbalance> reqQuotaBalance(Ats.Model.MarginSvr.ResqClientaccountbalance request);
        AtsMsg<Ats.Model.MarginSvr.RespYgPosting> reqYgPosting(Ats.Model.MarginSvr.YgPostingReqest request);
    }
}
