// Stand-in for the Ats data-access interface IYgAtsuserSymbolgroupDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgAtsuserSymbolgroupDALServer : IDALServer<Ats.Model.YG.YgAtsuserSymbolgroup> { }
}

namespace Ats.Server { public partial class YgAtsuserSymbolgroupDALServer : DALServer<Ats.Model.YG.YgAtsuserSymbolgroup>, Ats.DAL.Interface.YG.IYgAtsuserSymbolgroupDALServer { } }
