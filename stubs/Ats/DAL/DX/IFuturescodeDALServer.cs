// Stand-in for the Ats data-access interface IFuturescodeDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DX
{
    public partial interface IFuturescodeDALServer : IDALServer<Ats.Model.DataManager.StaticData.FuturesCode> { }
}

namespace Ats.Server { public partial class FuturescodeDALServer : DALServer<Ats.Model.DataManager.StaticData.FuturesCode>, Ats.DAL.Interface.DX.IFuturescodeDALServer { } }
