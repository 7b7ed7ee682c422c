// Stand-in for the Ats data-access interface IDxVolsurfaceDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DX
{
    public partial interface IDxVolsurfaceDALServer : IDALServer<Ats.Model.DX.DxVolsurface> { }
}

namespace Ats.Server { public partial class DxVolsurfaceDALServer : DALServer<Ats.Model.DX.DxVolsurface>, Ats.DAL.Interface.DX.IDxVolsurfaceDALServer { } }
