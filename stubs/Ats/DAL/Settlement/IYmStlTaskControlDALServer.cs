// Stand-in for the Ats data-access interface IYmStlTaskControlDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Settlement
{
    public partial interface IYmStlTaskControlDALServer : IDALServer<Ats.Model.Settlement.YmStlTaskControl> { }
}

namespace Ats.Server { public partial class YmStlTaskControlDALServer : DALServer<Ats.Model.Settlement.YmStlTaskControl>, Ats.DAL.Interface.Settlement.IYmStlTaskControlDALServer { } }
