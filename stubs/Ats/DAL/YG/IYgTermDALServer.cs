// Stand-in for the Ats data-access interface IYgTermDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgTermDALServer : IDALServer<Ats.Model.YG.YgTerm> { }
}

namespace Ats.Server { public partial class YgTermDALServer : DALServer<Ats.Model.YG.YgTerm>, Ats.DAL.Interface.YG.IYgTermDALServer { } }
