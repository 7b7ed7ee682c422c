// Stand-in for the Ats data-access interface IFxoPairDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DX
{
    public partial interface IFxoPairDALServer : IDALServer<Ats.Model.DX.FxoPair> { }
}

namespace Ats.Server { public partial class FxoPairDALServer : DALServer<Ats.Model.DX.FxoPair>, Ats.DAL.Interface.DX.IFxoPairDALServer { } }

namespace Ats.DAL.WebService.DalreTor.StaticData { public partial class FxoPairDALServer : Ats.Server.FxoPairDALServer { } }
