// Stand-in for the Ats data-access interface IYmAtsuserDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YM
{
    public partial interface IYmAtsuserDALServer : IDALServer<Ats.Model.YM.YmAtsuser> { }
}

namespace Ats.Server { public partial class YmAtsuserDALServer : DALServer<Ats.Model.YM.YmAtsuser>, Ats.DAL.Interface.YM.IYmAtsuserDALServer { } }
