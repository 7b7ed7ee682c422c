// Stand-in for the Ats data-access interface IYgPfiltersgroupDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgPfiltersgroupDALServer : IDALServer<Ats.Model.YG.YgPfiltersgroup>
    {
        AtsMsg<List<Ats.Model.ATSGroup>> SelectPFiltersGroupGUsedBy(string shortName);
        AtsMsg<List<Ats.Model.ATSUser>> SelectPFiltersGroupUUsedBy(string shortName);
    }
}
