// Stand-in for the Ats data-access interface IManualServiceBatchDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Admin
{
    public partial interface IManualServiceBatchDALServer
    {
        AtsMsg<Ats.Model.Admin.ManualServiceBatchRequest> ReqServiceBatch(Ats.Model.Admin.ManualServiceBatchRequest request);
    }
}
