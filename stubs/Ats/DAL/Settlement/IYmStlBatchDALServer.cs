// Stand-in for the Ats data-access interface IYmStlBatchDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Settlement
{
    public partial interface IYmStlBatchDALServer : IDALServer<Ats.Model.Settlement.YmStlBatch>
    {
        AtsMsg<List<Ats.Model.Settlement.YmStlBatch>> SelectMax(Condition condition);
    }
}
