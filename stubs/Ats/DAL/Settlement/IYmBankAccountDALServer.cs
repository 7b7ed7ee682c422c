// Stand-in for the Ats data-access interface IYmBankAccountDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Settlement
{
    public partial interface IYmBankAccountDALServer : IDALServer<Ats.Model.Settlement.YmBankAccount> { }
}

namespace Ats.Server { public partial class YmBankAccountDALServer : DALServer<Ats.Model.Settlement.YmBankAccount>, Ats.DAL.Interface.Settlement.IYmBankAccountDALServer { } }
