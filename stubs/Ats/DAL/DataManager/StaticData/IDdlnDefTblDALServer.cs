// Stand-in for the Ats data-access interface IDdlnDefTblDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DataManager.StaticData
{
    public partial interface IDdlnDefTblDALServer : IDALServer<Ats.Model.DataManager.StaticData.DdlnDefTbl> { }
}

namespace Ats.Server { public partial class DdlnDefTblDALServer : DALServer<Ats.Model.DataManager.StaticData.DdlnDefTbl>, Ats.DAL.Interface.DataManager.StaticData.IDdlnDefTblDALServer { } }
