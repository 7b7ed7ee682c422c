// Stand-in for the Ats data-access interface IFuturesDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DX
{
    public partial interface IFuturesDALServer : IDALServer<Ats.Model.DataManager.StaticData.Futures> { }
}

namespace Ats.Server { public partial class FuturesDALServer : DALServer<Ats.Model.DataManager.StaticData.Futures>, Ats.DAL.Interface.DX.IFuturesDALServer { } }
