// Stand-in for the Ats data-access interface IDtsrStTblDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Blender
{
    public partial interface IDtsrStTblDALServer : IDALServer<Ats.Model.Blender.DtsrStTbl> { }
}

namespace Ats.Server { public partial class DtsrStTblDALServer : DALServer<Ats.Model.Blender.DtsrStTbl>, Ats.DAL.Interface.Blender.IDtsrStTblDALServer { } }
