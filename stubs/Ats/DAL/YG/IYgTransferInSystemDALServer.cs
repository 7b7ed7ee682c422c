// Stand-in for the Ats data-access interface IYgTransferInSystemDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgTransferInSystemDALServer : IDALServer<Ats.Model.YG.YgTransferInSystem> { }
}

namespace Ats.Server { public partial class YgTransferInSystemDALServer : DALServer<Ats.Model.YG.YgTransferInSystem>, Ats.DAL.Interface.YG.IYgTransferInSystemDALServer { } }
