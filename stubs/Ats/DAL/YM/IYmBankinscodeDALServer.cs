// Stand-in for the Ats data-access interface IYmBankinscodeDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YM
{
    public partial interface IYmBankinscodeDALServer : IDALServer<Ats.Model.YM.YmBankinscode> { }
}

namespace Ats.Server { public partial class YmBankinscodeDALServer : DALServer<Ats.Model.YM.YmBankinscode>, Ats.DAL.Interface.YM.IYmBankinscodeDALServer { } }
