// Stand-in for the Ats data-access interface IDtsrDefTblDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Blender
{
    public partial interface IDtsrDefTblDALServer : IDALServer<Ats.Model.Blender.DtsrDefTbl> { }
}

namespace Ats.Server { public partial class DtsrDefTblDALServer : DALServer<Ats.Model.Blender.DtsrDefTbl>, Ats.DAL.Interface.Blender.IDtsrDefTblDALServer { } }
