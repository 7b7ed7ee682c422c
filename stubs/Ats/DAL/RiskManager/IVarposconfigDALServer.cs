// Stand-in for the Ats data-access interface IVarposconfigDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.RiskManager
{
    public partial interface IVarposconfigDALServer : IDALServer<Ats.Model.RiskManager.Varposconfig>
    {
        AtsMsg<List<Ats.Model.RiskManager.CashflowDetailPo>> GetcashFlowDetail(Ats.Model.RiskManager.cashFlowSumReq req);
        AtsMsg<List<Ats.Model.RiskManager.CashflowStatisticPo>> GetcashFlowSum(Ats.Model.RiskManager.cashFlowSumReq req);
    }
}
