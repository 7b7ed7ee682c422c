// Stand-in for the Ats data-access interface IYgClientAccountDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgClientAccountDALServer : IDALServer<Ats.Model.YG.YgClientAccount> { }
}

namespace Ats.Server { public partial class YgClientAccountDALServer : DALServer<Ats.Model.YG.YgClientAccount>, Ats.DAL.Interface.YG.IYgClientAccountDALServer { } }
