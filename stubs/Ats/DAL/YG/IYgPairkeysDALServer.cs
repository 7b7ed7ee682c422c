// Stand-in for the Ats data-access interface IYgPairkeysDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgPairkeysDALServer : IDALServer<Ats.Model.YG.YgPairkeys> { }
}

namespace Ats.Server { public partial class YgPairkeysDALServer : DALServer<Ats.Model.YG.YgPairkeys>, Ats.DAL.Interface.YG.IYgPairkeysDALServer { } }
