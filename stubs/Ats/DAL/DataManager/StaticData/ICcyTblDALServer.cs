// Stand-in for the Ats data-access interface ICcyTblDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DataManager.StaticData
{
    public partial interface ICcyTblDALServer : IDALServer<Ats.Model.DataManager.StaticData.CcyTbl> { }
}

namespace Ats.Server { public partial class CcyTblDALServer : DALServer<Ats.Model.DataManager.StaticData.CcyTbl>, Ats.DAL.Interface.DataManager.StaticData.ICcyTblDALServer { } }
