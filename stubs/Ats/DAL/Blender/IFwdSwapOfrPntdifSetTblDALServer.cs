// Stand-in for the Ats data-access interface IFwdSwapOfrPntdifSetTblDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Blender
{
    public partial interface IFwdSwapOfrPntdifSetTblDALServer : IDALServer<Ats.Model.Blender.FwdSwapOfrPntdifSetTbl> { }
}

namespace Ats.Server { public partial class FwdSwapOfrPntdifSetTblDALServer : DALServer<Ats.Model.Blender.FwdSwapOfrPntdifSetTbl>, Ats.DAL.Interface.Blender.IFwdSwapOfrPntdifSetTblDALServer { } }
