// Stand-in for the Ats data-access interface IYgSymbolFxmvDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgSymbolFxmvDALServer : IDALServer<Ats.Model.YG.YgSymbolFxmv> { }
}

namespace Ats.Server { public partial class YgSymbolFxmvDALServer : DALServer<Ats.Model.YG.YgSymbolFxmv>, Ats.DAL.Interface.YG.IYgSymbolFxmvDALServer { } }
