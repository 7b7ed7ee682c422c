// Stand-in for the Ats data-access interface IUnitCnvCeftTblDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Blender
{
    public partial interface IUnitCnvCeftTblDALServer : IDALServer<Ats.Model.Blender.UnitCnvCeftTbl> { }
}

namespace Ats.Server { public partial class UnitCnvCeftTblDALServer : DALServer<Ats.Model.Blender.UnitCnvCeftTbl>, Ats.DAL.Interface.Blender.IUnitCnvCeftTblDALServer { } }
