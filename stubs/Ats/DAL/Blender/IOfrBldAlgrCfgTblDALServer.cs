// Stand-in for the Ats data-access interface IOfrBldAlgrCfgTblDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Blender
{
    public partial interface IOfrBldAlgrCfgTblDALServer : IDALServer<Ats.Model.Blender.OfrBldAlgrCfgTbl> { }
}

namespace Ats.Server { public partial class OfrBldAlgrCfgTblDALServer : DALServer<Ats.Model.Blender.OfrBldAlgrCfgTbl>, Ats.DAL.Interface.Blender.IOfrBldAlgrCfgTblDALServer { } }
