// Stand-in for the Ats data-access interface IYgAccountbalanceDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgAccountbalanceDALServer : IDALServer<Ats.Model.YG.YgAccountbalance> { }
}

namespace Ats.Server { public partial class YgAccountbalanceDALServer : DALServer<Ats.Model.YG.YgAccountbalance>, Ats.DAL.Interface.YG.IYgAccountbalanceDALServer { } }
