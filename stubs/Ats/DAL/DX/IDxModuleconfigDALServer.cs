// Stand-in for the Ats data-access interface IDxModuleconfigDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DX
{
    public partial interface IDxModuleconfigDALServer : IDALServer<Ats.Model.DX.DxModuleconfig> { }
}

namespace Ats.Server { public partial class DxModuleconfigDALServer : DALServer<Ats.Model.DX.DxModuleconfig>, Ats.DAL.Interface.DX.IDxModuleconfigDALServer { } }
