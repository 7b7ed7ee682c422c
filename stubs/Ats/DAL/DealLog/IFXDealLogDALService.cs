// Stand-in for the Ats data-access interface IFXDealLogDALService
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DealLog
{
    public partial interface IFXDealLogDALService : IDALServer<Ats.Model.DalreTor.FXDealLog>
    {
        AtsMsg<List<Ats.Model.DalreTor.FXDealLog>> SelectChild(Dictionary<string, string> cond);
        AtsMsg<List<Ats.Model.DalreTor.FXDealLog>> SelectByPage(Dictionary<string, string> cond, int pageNumber, int pageSize);
        AtsMsg<Dictionary<string, int>> SelectPageSize(Dictionary<string, string> cond);
    }
}
