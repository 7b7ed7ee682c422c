// Stand-in for the Ats data-access interface IYgSymbolGroupDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgSymbolGroupDALServer : IDALServer<Ats.Model.YG.YgSymbolGroup> { }
}

namespace Ats.Server { public partial class YgSymbolGroupDALServer : DALServer<Ats.Model.YG.YgSymbolGroup>, Ats.DAL.Interface.YG.IYgSymbolGroupDALServer { } }
