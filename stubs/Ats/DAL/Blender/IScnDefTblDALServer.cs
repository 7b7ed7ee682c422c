// Stand-in for the Ats data-access interface IScnDefTblDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Blender
{
    public partial interface IScnDefTblDALServer : IDALServer<Ats.Model.Blender.ScnDefTbl>
    {
        AtsMsg<List<Ats.Model.Blender.ScnDefTbl>> SaveBatch(List<Ats.Model.Blender.ScnDefTbl> list, string groupId, string type);
    }
}
