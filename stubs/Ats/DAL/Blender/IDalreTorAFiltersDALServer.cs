// Stand-in for the Ats data-access interface IDalreTorAFiltersDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Blender
{
    public partial interface IDalreTorAFiltersDALServer : IDALServer<Ats.Model.DalreTorAFilters>
    {
        AtsMsg<List<Ats.Model.DalreTorAFilters>> UpdateAFilters(List<Ats.Model.DalreTorAFilters> list, string shortName);
        AtsMsg<List<Ats.Model.DalreTorAFilters>> selectByAFilterGroupShortName(string shortName, string location);
    }
}
