// Stand-in for the Ats data-access interface IRevalfxdetailsDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.RiskManager
{
    public partial interface IRevalfxdetailsDALServer : IDALServer<Ats.Model.RiskManager.Revalfxdetails>
    {
        AtsMsg<List<Ats.Model.RiskManager.Revalfxdetails>> SelectDetailsAll(List<Condition> conditions);
        AtsMsg<List<Ats.Model.RiskManager.Revalfxdetails>> SensitivityAnalysis(List<Condition> conditions);
        AtsMsg<Ats.Model.RiskManager.RevalFxDetailDataPo> SelectHistory(Ats.Model.RiskManager.RevalfxdetailsHistParam param);
    }
}
