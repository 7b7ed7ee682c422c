// Stand-in for the Ats data-access interface ICashSvrDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.CashSvr
{
    public partial interface ICashSvrDALServer
    {
        AtsMsg<Ats.Model.Settlement.posting> ModifyPosting(Dictionary<string, object> dic);
        AtsMsg<Ats.Model.Settlement.postingBatch> BatchPosting(Dictionary<string, object> dic);
    }
}
