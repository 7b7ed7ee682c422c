// Stand-in for the Ats data-access interface IYmStlBankDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YM
{
    public partial interface IYmStlBankDALServer : IDALServer<Ats.Model.YM.YmStlBank> { }
}

namespace Ats.Server { public partial class YmStlBankDALServer : DALServer<Ats.Model.YM.YmStlBank>, Ats.DAL.Interface.YM.IYmStlBankDALServer { } }
