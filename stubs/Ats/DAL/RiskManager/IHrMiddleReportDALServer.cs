// Stand-in for the Ats data-access interface IHrMiddleReportDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.RiskManager
{
    public partial interface IHrMiddleReportDALServer : IDALServer<Ats.Model.RiskManager.HrMiddleReport>
    {
        AtsMsg<Ats.Model.RiskManager.HrMiddleParameter> InsertBatchHrMiddleParameter(List<Ats.Model.RiskManager.HrMiddleParameter> list);
        AtsMsg<List<Ats.Model.RiskManager.HrCloseMaxRatio>> selectHrCloseMaxRatio();
        AtsMsg<List<Ats.Model.RiskManager.HrMiddleParameter>> selectHrMiddleParameter();
    }
}
