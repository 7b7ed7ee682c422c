// Stand-in for the Ats data-access interface IDalreTorAFiltersGroupDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Blender
{
    public partial interface IDalreTorAFiltersGroupDALServer : IDALServer<Ats.Model.DalreTorAFiltersGroup>
    {
        AtsMsg<Ats.Model.DalreTorAFiltersGroup> SelectByShortName(string shortName, string location);
        AtsMsg<List<Ats.Model.ATSGroup>> SelectGroup(string shortName);
        AtsMsg<List<Ats.Model.ATSUser>> SelectUser(string shortName);
    }
}
