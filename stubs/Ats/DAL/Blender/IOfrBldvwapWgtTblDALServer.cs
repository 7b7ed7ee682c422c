// Stand-in for the Ats data-access interface IOfrBldvwapWgtTblDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Blender
{
    public partial interface IOfrBldvwapWgtTblDALServer : IDALServer<Ats.Model.Blender.OfrBldvwapWgtTbl> { }
}

namespace Ats.Server { public partial class OfrBldvwapWgtTblDALServer : DALServer<Ats.Model.Blender.OfrBldvwapWgtTbl>, Ats.DAL.Interface.Blender.IOfrBldvwapWgtTblDALServer { } }
