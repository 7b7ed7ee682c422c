// Stand-in for the Ats data-access interface IFxoptionsdealsDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DealCapture
{
    public partial interface IFxoptionsdealsDALServer : IDALServer<Ats.Model.DealCapture.Fxoptionsdeals> { }
}

namespace Ats.Server { public partial class FxoptionsdealsDALServer : DALServer<Ats.Model.DealCapture.Fxoptionsdeals>, Ats.DAL.Interface.DealCapture.IFxoptionsdealsDALServer { } }
