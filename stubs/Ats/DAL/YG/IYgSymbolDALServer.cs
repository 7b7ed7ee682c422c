// Stand-in for the Ats data-access interface IYgSymbolDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgSymbolDALServer : IDALServer<Ats.Model.YG.YgSymbol> { }
}

namespace Ats.Server { public partial class YgSymbolDALServer : DALServer<Ats.Model.YG.YgSymbol>, Ats.DAL.Interface.YG.IYgSymbolDALServer { } }
