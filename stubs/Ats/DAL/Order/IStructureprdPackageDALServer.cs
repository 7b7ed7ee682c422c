// Stand-in for the Ats data-access interface IStructureprdPackageDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Order
{
    public partial interface IStructureprdPackageDALServer : IDALServer<Ats.Model.Order.StructureprdPackage> { }
}

namespace Ats.Server { public partial class StructureprdPackageDALServer : DALServer<Ats.Model.Order.StructureprdPackage>, Ats.DAL.Interface.Order.IStructureprdPackageDALServer { } }
