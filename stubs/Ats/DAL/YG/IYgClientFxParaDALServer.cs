// Stand-in for the Ats data-access interface IYgClientFxParaDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgClientFxParaDALServer : IDALServer<Ats.Model.YG.YgClientFxPara> { }
}

namespace Ats.Server { public partial class YgClientFxParaDALServer : DALServer<Ats.Model.YG.YgClientFxPara>, Ats.DAL.Interface.YG.IYgClientFxParaDALServer { } }
