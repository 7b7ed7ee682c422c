// Stand-in for the Ats data-access interface IYmMemberRtDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Order
{
    public partial interface IYmMemberRtDALServer : IDALServer<Ats.Model.Order.YmMemberRt> { }
}

namespace Ats.Server { public partial class YmMemberRtDALServer : DALServer<Ats.Model.Order.YmMemberRt>, Ats.DAL.Interface.Order.IYmMemberRtDALServer { } }
