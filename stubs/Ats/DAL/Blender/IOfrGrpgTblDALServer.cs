// Stand-in for the Ats data-access interface IOfrGrpgTblDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Blender
{
    public partial interface IOfrGrpgTblDALServer : IDALServer<Ats.Model.Blender.OfrGrpgTbl>
    {
        AtsMsg<List<Ats.Model.Blender.OfrGrpgTbl>> selectByRoleAndLocation(string role, string location);
        AtsMsg<List<Ats.Model.Blender.OfrGrpgTbl>> selectByRolesLocation();
        AtsMsg<List<string>> selectDtsrByGroupId(string groupId);
    }
}
