// Stand-in for the Ats data-access interface IYgPfiltersDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgPfiltersDALServer : IDALServer<Ats.Model.YG.YgPfilters> { }
}

namespace Ats.Server { public partial class YgPfiltersDALServer : DALServer<Ats.Model.YG.YgPfilters>, Ats.DAL.Interface.YG.IYgPfiltersDALServer { } }
