// Stand-in for the Ats data-access interface IFxswapdealsDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DealCapture
{
    public partial interface IFxswapdealsDALServer : IDALServer<Ats.Model.DealCapture.Fxswapdeals> { }
}

namespace Ats.Server { public partial class FxswapdealsDALServer : DALServer<Ats.Model.DealCapture.Fxswapdeals>, Ats.DAL.Interface.DealCapture.IFxswapdealsDALServer { } }
