// Stand-in for the Ats data-access interface IDalreTorAccountDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.StaticData
{
    public partial interface IDalreTorAccountDALServer : IDALServer<Ats.Model.DalreTorAccount>
    {
        AtsMsg<List<Ats.Model.DalreTorAccount>> selectByAtsGroupShortname(string groupName, string location);
    }
}
