// Stand-in for the Ats data-access interface IDalreTorAFiltersGroupDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Blender
{
    /// <summary>The group calls the archive-filter service makes with a location or a group instead of a Condition.</summary>
    public partial interface IDalreTorAFiltersGroupDALServer : IDALServer<Ats.Model.DalreTorAFiltersGroup>
    {
        AtsMsg<List<Ats.Model.DalreTorAFiltersGroup>> Select(string location);
        AtsMsg<Ats.Model.DalreTorAFiltersGroup> Update(Ats.Model.DalreTorAFiltersGroup po);
        AtsMsg<Ats.Model.DalreTorAFiltersGroup> Delete(Ats.Model.DalreTorAFiltersGroup po);
        AtsMsg<Ats.Model.DalreTorAFiltersGroup> SelectByShortName(string shortName, string location);
        AtsMsg<List<Ats.Model.ATSGroup>> SelectGroup(string shortName);
        AtsMsg<List<Ats.Model.ATSUser>> SelectUser(string shortName);
    }
}
