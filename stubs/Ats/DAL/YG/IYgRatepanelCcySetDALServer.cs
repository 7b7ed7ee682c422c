// Stand-in for the Ats data-access interface IYgRatepanelCcySetDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgRatepanelCcySetDALServer : IDALServer<Ats.Model.YG.YgRatepanelCcySet> { }
}

namespace Ats.Server { public partial class YgRatepanelCcySetDALServer : DALServer<Ats.Model.YG.YgRatepanelCcySet>, Ats.DAL.Interface.YG.IYgRatepanelCcySetDALServer { } }
