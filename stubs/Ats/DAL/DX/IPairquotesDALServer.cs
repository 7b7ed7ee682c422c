// Stand-in for the Ats data-access interface IPairquotesDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DX
{
    public partial interface IPairquotesDALServer : IDALServer<Ats.Model.DX.Pairquotes> { }
}

namespace Ats.Server { public partial class PairquotesDALServer : DALServer<Ats.Model.DX.Pairquotes>, Ats.DAL.Interface.DX.IPairquotesDALServer { } }

namespace Ats.DAL.WebService.DataManager.StaticData { public partial class PairquotesDALServer : Ats.Server.PairquotesDALServer { } }
