// Stand-in for the Ats data-access interface IDataOvdCfgTblDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Blender
{
    public partial interface IDataOvdCfgTblDALServer : IDALServer<Ats.Model.Blender.DataOvdCfgTbl> { }
}

namespace Ats.Server { public partial class DataOvdCfgTblDALServer : DALServer<Ats.Model.Blender.DataOvdCfgTbl>, Ats.DAL.Interface.Blender.IDataOvdCfgTblDALServer { } }
