// Stand-in for the Ats data-access interface IYgModifiersgroupDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgModifiersgroupDALServer : IDALServer<Ats.Model.YG.YgModifiersgroup>
    {
        AtsMsg<List<Ats.Model.ATSGroup>> SelectModifiersGroupGUsedBy(string shortName);
        AtsMsg<List<Ats.Model.ATSUser>> SelectModifiersGroupUUsedBy(string shortName);
    }
}
