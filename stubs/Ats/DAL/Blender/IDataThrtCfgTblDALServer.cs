// Stand-in for the Ats data-access interface IDataThrtCfgTblDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Blender
{
    public partial interface IDataThrtCfgTblDALServer : IDALServer<Ats.Model.Blender.DataThrtCfgTbl> { }
}

namespace Ats.Server { public partial class DataThrtCfgTblDALServer : DALServer<Ats.Model.Blender.DataThrtCfgTbl>, Ats.DAL.Interface.Blender.IDataThrtCfgTblDALServer { } }
