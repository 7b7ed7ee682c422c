// Stand-in for the Ats data-access interface IRcvDataCfgTblDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Blender
{
    public partial interface IRcvDataCfgTblDALServer : IDALServer<Ats.Model.Blender.RcvDataCfgTbl> { }
}

namespace Ats.Server { public partial class RcvDataCfgTblDALServer : DALServer<Ats.Model.Blender.RcvDataCfgTbl>, Ats.DAL.Interface.Blender.IRcvDataCfgTblDALServer { } }
