// Stand-in for the Ats data-access interface IYgPairDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgPairDALServer : IDALServer<Ats.Model.YG.YgPair> { }
}

namespace Ats.Server { public partial class YgPairDALServer : DALServer<Ats.Model.YG.YgPair>, Ats.DAL.Interface.YG.IYgPairDALServer { } }
