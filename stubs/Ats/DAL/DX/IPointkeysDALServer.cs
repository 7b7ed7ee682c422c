// Stand-in for the Ats data-access interface IPointkeysDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DX
{
    public partial interface IPointkeysDALServer { }
}

namespace Ats.Server
{
    /// <summary>The point keys' data access (the forecast screen only holds it).</summary>
    public partial class PointkeysDALServer : Ats.DAL.Interface.DX.IPointkeysDALServer { }
}
