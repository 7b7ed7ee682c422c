// Stand-in for the Ats data-access interface IYgAccountDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgAccountDALServer : IDALServer<Ats.Model.YG.YgAccount> { }
}

namespace Ats.Server { public partial class YgAccountDALServer : DALServer<Ats.Model.YG.YgAccount>, Ats.DAL.Interface.YG.IYgAccountDALServer { } }
