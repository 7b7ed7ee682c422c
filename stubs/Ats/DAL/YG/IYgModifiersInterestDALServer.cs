// Stand-in for the Ats data-access interface IYgModifiersInterestDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgModifiersInterestDALServer : IDALServer<Ats.Model.YG.YgModifiersInterest> { }
}

namespace Ats.Server { public partial class YgModifiersInterestDALServer : DALServer<Ats.Model.YG.YgModifiersInterest>, Ats.DAL.Interface.YG.IYgModifiersInterestDALServer { } }
