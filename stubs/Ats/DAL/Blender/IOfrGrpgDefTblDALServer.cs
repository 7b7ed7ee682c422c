// Stand-in for the Ats data-access interface IOfrGrpgDefTblDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Blender
{
    public partial interface IOfrGrpgDefTblDALServer : IDALServer<Ats.Model.Blender.OfrGrpgDefTbl>
    {
        AtsMsg<Ats.Model.Blender.OfrGrpgDefTbl> Delete(Condition condition, string type);
    }
}
