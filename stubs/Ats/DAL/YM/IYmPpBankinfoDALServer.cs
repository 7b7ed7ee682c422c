// Stand-in for the Ats data-access interface IYmPpBankinfoDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YM
{
    public partial interface IYmPpBankinfoDALServer : IDALServer<Ats.Model.YM.YmPpBankinfo> { }
}

namespace Ats.Server { public partial class YmPpBankinfoDALServer : DALServer<Ats.Model.YM.YmPpBankinfo>, Ats.DAL.Interface.YM.IYmPpBankinfoDALServer { } }
