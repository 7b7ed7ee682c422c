// Stand-in for the Ats data-access interface ISettlementSvrDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.SettlementSvr
{
    public partial interface ISettlementSvrDALServer
    {
        AtsMsg<Ats.Model.Settlement.Back> OpenStl(Ats.Model.Settlement.Batch batch);
        AtsMsg<Ats.Model.Settlement.Back> Operation(Ats.Model.Settlement.StlTask task);
        void SubScribeSettlementSvr(string[] topics);
        void UnSubScribeSettlementSvr(string[] topics);
    }
}
