// Stand-in for the Ats data-access interface IYgClientAccountbalanceDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgClientAccountbalanceDALServer : IDALServer<Ats.Model.YG.YgClientAccountbalance> { }
}

namespace Ats.Server { public partial class YgClientAccountbalanceDALServer : DALServer<Ats.Model.YG.YgClientAccountbalance>, Ats.DAL.Interface.YG.IYgClientAccountbalanceDALServer { } }
