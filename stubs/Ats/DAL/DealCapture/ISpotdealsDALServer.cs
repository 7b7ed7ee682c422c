// Stand-in for the Ats data-access interface ISpotdealsDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DealCapture
{
    public partial interface ISpotdealsDALServer : IDALServer<Ats.Model.DealCapture.Spotdeals> { }
}

namespace Ats.Server { public partial class SpotdealsDALServer : DALServer<Ats.Model.DealCapture.Spotdeals>, Ats.DAL.Interface.DealCapture.ISpotdealsDALServer { } }
