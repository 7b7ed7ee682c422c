// Stand-in for the Ats data-access interface IForwarddealsDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DealCapture
{
    public partial interface IForwarddealsDALServer : IDALServer<Ats.Model.DealCapture.Forwarddeals> { }
}

namespace Ats.Server { public partial class ForwarddealsDALServer : DALServer<Ats.Model.DealCapture.Forwarddeals>, Ats.DAL.Interface.DealCapture.IForwarddealsDALServer { } }
