// Stand-in for the Ats data-access interface IDalretorFxoPairDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DalreTor.StaticData
{
    public partial interface IDalretorFxoPairDALServer : IDALServer<Ats.Model.DalreTor.DalretorFxoPair> { }
}

namespace Ats.Server { public partial class DalretorFxoPairDALServer : DALServer<Ats.Model.DalreTor.DalretorFxoPair>, Ats.DAL.Interface.DalreTor.StaticData.IDalretorFxoPairDALServer { } }
