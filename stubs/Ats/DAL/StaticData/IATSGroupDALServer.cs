// Stand-in for the Ats data-access interface IATSGroupDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.StaticData
{
    public partial interface IATSGroupDALServer : IDALServer<Ats.Model.ATSGroup> { }
}

namespace Ats.Server { public partial class ATSGroupDALServer : DALServer<Ats.Model.ATSGroup>, Ats.DAL.Interface.StaticData.IATSGroupDALServer { } }
