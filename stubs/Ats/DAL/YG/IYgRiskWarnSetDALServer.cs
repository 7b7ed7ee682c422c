// Stand-in for the Ats data-access interface IYgRiskWarnSetDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgRiskWarnSetDALServer : IDALServer<Ats.Model.YG.YgRiskWarnSet> { }
}

namespace Ats.Server { public partial class YgRiskWarnSetDALServer : DALServer<Ats.Model.YG.YgRiskWarnSet>, Ats.DAL.Interface.YG.IYgRiskWarnSetDALServer { } }
