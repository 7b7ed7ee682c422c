// Stand-in for the Ats data-access interface IYmLoginSetDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Validation
{
    public partial interface IYmLoginSetDALServer : IDALServer<Ats.Model.YM.YmLoginSet> { }
}

namespace Ats.Server { public partial class YmLoginSetDALServer : DALServer<Ats.Model.YM.YmLoginSet>, Ats.DAL.Interface.Validation.IYmLoginSetDALServer { } }
