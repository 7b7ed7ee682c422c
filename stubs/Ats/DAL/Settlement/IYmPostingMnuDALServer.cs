// Stand-in for the Ats data-access interface IYmPostingMnuDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Settlement
{
    public partial interface IYmPostingMnuDALServer : IDALServer<Ats.Model.Settlement.YmPostingMnu> { }
}

namespace Ats.Server { public partial class YmPostingMnuDALServer : DALServer<Ats.Model.Settlement.YmPostingMnu>, Ats.DAL.Interface.Settlement.IYmPostingMnuDALServer { } }
