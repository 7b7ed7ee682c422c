// Stand-in for the Ats data-access interface ISwaplegDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DealCapture
{
    public partial interface ISwaplegDALServer : IDALServer<Ats.Model.DealCapture.Swapleg> { }
}

namespace Ats.Server { public partial class SwaplegDALServer : DALServer<Ats.Model.DealCapture.Swapleg>, Ats.DAL.Interface.DealCapture.ISwaplegDALServer { } }
