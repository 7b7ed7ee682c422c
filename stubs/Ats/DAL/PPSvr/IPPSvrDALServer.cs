// Stand-in for the Ats data-access interface IPPSvrDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.PPSvr
{
    public partial interface IPPSvrDALServer
    {
        AtsMsg<Ats.Model.PPSvr.RespBank> reqAddCard(Ats.Model.PPSvr.ResqBank request);
        AtsMsg<Ats.Model.PPSvr.RespBank> reqAlterCard(Ats.Model.PPSvr.ResqAlter request);
        AtsMsg<Ats.Model.PPSvr.RespBank> reqApprove(Ats.Model.PPSvr.ResqApprove request);
        AtsMsg<Ats.Model.PPSvr.RespBank> reqDeleteCard(Ats.Model.PPSvr.ResqDelete request);
        AtsMsg<Ats.Model.PPSvr.RespFeeAmount> reqFeeAmount(Ats.Model.PPSvr.ResqFeeAmount request);
        AtsMsg<Ats.Model.PPSvr.RespBank> reqGold(Ats.Model.PPSvr.ResqGold request);
        AtsMsg<Ats.Model.PPSvr.RespBank> reqIntoGold(Ats.Model.PPSvr.ResqIntoGold request);
        AtsMsg<Ats.Model.PPSvr.RespSelect> reqSelectCard(Ats.Model.PPSvr.ResqSelect request);
    }
}
