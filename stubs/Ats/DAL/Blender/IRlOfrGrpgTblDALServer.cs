// Stand-in for the Ats data-access interface IRlOfrGrpgTblDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Blender
{
    public partial interface IRlOfrGrpgTblDALServer : IDALServer<Ats.Model.Blender.RlOfrGrpgTbl> { }
}

namespace Ats.Server { public partial class RlOfrGrpgTblDALServer : DALServer<Ats.Model.Blender.RlOfrGrpgTbl>, Ats.DAL.Interface.Blender.IRlOfrGrpgTblDALServer { } }
