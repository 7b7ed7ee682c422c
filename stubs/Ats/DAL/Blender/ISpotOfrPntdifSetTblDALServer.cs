// Stand-in for the Ats data-access interface ISpotOfrPntdifSetTblDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Blender
{
    public partial interface ISpotOfrPntdifSetTblDALServer : IDALServer<Ats.Model.Blender.SpotOfrPntdifSetTbl> { }
}

namespace Ats.Server { public partial class SpotOfrPntdifSetTblDALServer : DALServer<Ats.Model.Blender.SpotOfrPntdifSetTbl>, Ats.DAL.Interface.Blender.ISpotOfrPntdifSetTblDALServer { } }
