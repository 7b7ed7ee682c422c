// Stand-in for the Ats data-access interface IYgFilterkeyDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgFilterkeyDALServer : IDALServer<Ats.Model.YG.YgFilterkey> { }
}

namespace Ats.Server { public partial class YgFilterkeyDALServer : DALServer<Ats.Model.YG.YgFilterkey>, Ats.DAL.Interface.YG.IYgFilterkeyDALServer { } }
