// Stand-in for the Ats data-access interface IOfrScnDtsrTblDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Blender
{
    public partial interface IOfrScnDtsrTblDALServer : IDALServer<Ats.Model.Blender.OfrScnDtsrTbl> { }
}

namespace Ats.Server { public partial class OfrScnDtsrTblDALServer : DALServer<Ats.Model.Blender.OfrScnDtsrTbl>, Ats.DAL.Interface.Blender.IOfrScnDtsrTblDALServer { } }
