// Stand-in for the Ats data-access interface IFuturesdataDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DX
{
    public partial interface IFuturesdataDALServer : IDALServer<Ats.Model.DataManager.StaticData.Futuresdata> { }
}

namespace Ats.Server { public partial class FuturesdataDALServer : DALServer<Ats.Model.DataManager.StaticData.Futuresdata>, Ats.DAL.Interface.DX.IFuturesdataDALServer { } }
