// Stand-in for the Ats data-access interface ICcypairTblDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DataManager.StaticData
{
    public partial interface ICcypairTblDALServer : IDALServer<Ats.Model.DataManager.StaticData.CcypairTbl> { }
}

namespace Ats.Server { public partial class CcypairTblDALServer : DALServer<Ats.Model.DataManager.StaticData.CcypairTbl>, Ats.DAL.Interface.DataManager.StaticData.ICcypairTblDALServer { } }
