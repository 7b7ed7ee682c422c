// Stand-in for the Ats data-access interface IStructureprdUnderlyingDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Order
{
    public partial interface IStructureprdUnderlyingDALServer : IDALServer<Ats.Model.Order.StructureprdUnderlying> { }
}

namespace Ats.Server { public partial class StructureprdUnderlyingDALServer : DALServer<Ats.Model.Order.StructureprdUnderlying>, Ats.DAL.Interface.Order.IStructureprdUnderlyingDALServer { } }
