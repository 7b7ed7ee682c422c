// Stand-in for the Ats data-access interface IYmMemberDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YM
{
    public partial interface IYmMemberDALServer : IDALServer<Ats.Model.YM.YmMember> { }
}

namespace Ats.Server { public partial class YmMemberDALServer : DALServer<Ats.Model.YM.YmMember>, Ats.DAL.Interface.YM.IYmMemberDALServer { } }
