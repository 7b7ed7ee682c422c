// Stand-in for the Ats data-access interface IYgSymbolFxDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgSymbolFxDALServer : IDALServer<Ats.Model.YG.YgSymbolFx> { }
}

namespace Ats.Server { public partial class YgSymbolFxDALServer : DALServer<Ats.Model.YG.YgSymbolFx>, Ats.DAL.Interface.YG.IYgSymbolFxDALServer { } }
