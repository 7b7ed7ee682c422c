// Stand-in for the Ats data-access interface IOfrTlrChkTblDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Blender
{
    public partial interface IOfrTlrChkTblDALServer : IDALServer<Ats.Model.Blender.OfrTlrChkTbl> { }
}

namespace Ats.Server { public partial class OfrTlrChkTblDALServer : DALServer<Ats.Model.Blender.OfrTlrChkTbl>, Ats.DAL.Interface.Blender.IOfrTlrChkTblDALServer { } }
