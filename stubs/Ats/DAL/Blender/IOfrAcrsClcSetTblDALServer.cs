// Stand-in for the Ats data-access interface IOfrAcrsClcSetTblDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Blender
{
    public partial interface IOfrAcrsClcSetTblDALServer : IDALServer<Ats.Model.Blender.OfrAcrsClcSetTbl> { }
}

namespace Ats.Server { public partial class OfrAcrsClcSetTblDALServer : DALServer<Ats.Model.Blender.OfrAcrsClcSetTbl>, Ats.DAL.Interface.Blender.IOfrAcrsClcSetTblDALServer { } }
