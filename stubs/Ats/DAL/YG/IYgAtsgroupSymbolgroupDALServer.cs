// Stand-in for the Ats data-access interface IYgAtsgroupSymbolgroupDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgAtsgroupSymbolgroupDALServer : IDALServer<Ats.Model.YG.YgAtsgroupSymbolgroup> { }
}

namespace Ats.Server { public partial class YgAtsgroupSymbolgroupDALServer : DALServer<Ats.Model.YG.YgAtsgroupSymbolgroup>, Ats.DAL.Interface.YG.IYgAtsgroupSymbolgroupDALServer { } }
