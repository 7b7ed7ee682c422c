// Stand-in for the Ats data-access interface ISwapdealsDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DealCapture
{
    public partial interface ISwapdealsDALServer : IDALServer<Ats.Model.DealCapture.Swapdeals> { }
}

namespace Ats.Server { public partial class SwapdealsDALServer : DALServer<Ats.Model.DealCapture.Swapdeals>, Ats.DAL.Interface.DealCapture.ISwapdealsDALServer { } }
