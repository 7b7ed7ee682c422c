// Stand-in for the Ats data-access interface IYgRatetableCcySetDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgRatetableCcySetDALServer : IDALServer<Ats.Model.YG.YgRatetableCcySet> { }
}

namespace Ats.Server { public partial class YgRatetableCcySetDALServer : DALServer<Ats.Model.YG.YgRatetableCcySet>, Ats.DAL.Interface.YG.IYgRatetableCcySetDALServer { } }
