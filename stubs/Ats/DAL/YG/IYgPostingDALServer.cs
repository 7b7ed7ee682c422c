// Stand-in for the Ats data-access interface IYgPostingDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgPostingDALServer : IDALServer<Ats.Model.YG.YgPosting> { }
}

namespace Ats.Server { public partial class YgPostingDALServer : DALServer<Ats.Model.YG.YgPosting>, Ats.DAL.Interface.YG.IYgPostingDALServer { } }
