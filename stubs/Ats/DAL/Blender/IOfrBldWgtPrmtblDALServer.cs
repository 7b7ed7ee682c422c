// Stand-in for the Ats data-access interface IOfrBldWgtPrmtblDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Blender
{
    public partial interface IOfrBldWgtPrmtblDALServer : IDALServer<Ats.Model.Blender.OfrBldWgtPrmtbl> { }
}

namespace Ats.Server { public partial class OfrBldWgtPrmtblDALServer : DALServer<Ats.Model.Blender.OfrBldWgtPrmtbl>, Ats.DAL.Interface.Blender.IOfrBldWgtPrmtblDALServer { } }
