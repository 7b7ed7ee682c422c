// Stand-in for the Ats data-access interface IOtptDataCfgTblDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Blender
{
    public partial interface IOtptDataCfgTblDALServer : IDALServer<Ats.Model.Blender.OtptDataCfgTbl> { }
}

namespace Ats.Server { public partial class OtptDataCfgTblDALServer : DALServer<Ats.Model.Blender.OtptDataCfgTbl>, Ats.DAL.Interface.Blender.IOtptDataCfgTblDALServer { } }
