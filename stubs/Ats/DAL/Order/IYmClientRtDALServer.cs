// Stand-in for the Ats data-access interface IYmClientRtDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Order
{
    public partial interface IYmClientRtDALServer : IDALServer<Ats.Model.Order.YmClientRt> { }
}

namespace Ats.Server { public partial class YmClientRtDALServer : DALServer<Ats.Model.Order.YmClientRt>, Ats.DAL.Interface.Order.IYmClientRtDALServer { } }
