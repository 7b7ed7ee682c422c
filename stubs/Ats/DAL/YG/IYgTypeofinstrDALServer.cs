// Stand-in for the Ats data-access interface IYgTypeofinstrDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgTypeofinstrDALServer : IDALServer<Ats.Model.YG.YgTypeofinstr> { }
}

namespace Ats.Server { public partial class YgTypeofinstrDALServer : DALServer<Ats.Model.YG.YgTypeofinstr>, Ats.DAL.Interface.YG.IYgTypeofinstrDALServer { } }
