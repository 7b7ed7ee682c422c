// Stand-in for the Ats data-access interface IRateInternalDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.RateIntenal
{
    public partial interface IRateInternalDALServer
    {
        AtsMsg<List<Ats.Model.Pricing.RateStatistic>> Request(string ric, string instrGrpId);
        void SubScribeRate(string[] topics);
        void UnSubScribeRate(string[] topics);
        Ats.Model.QuotationAnalysis.CedaObject requestHistoryData(Ats.Model.QuotationAnalysis.ConditionParam condition);
    }
}
