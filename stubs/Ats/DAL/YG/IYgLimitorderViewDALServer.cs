// Stand-in for the Ats data-access interface IYgLimitorderViewDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgLimitorderViewDALServer : IDALServer<Ats.Model.YG.YgLimitorderView> { }
}

namespace Ats.Server { public partial class YgLimitorderViewDALServer : DALServer<Ats.Model.YG.YgLimitorderView>, Ats.DAL.Interface.YG.IYgLimitorderViewDALServer { } }
