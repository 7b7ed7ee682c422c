// Stand-in for the Ats data-access interface IYmInstitutionDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DataManager.StaticData
{
    public partial interface IYmInstitutionDALServer : IDALServer<Ats.Model.DataManager.StaticData.YmInstitution> { }
}

namespace Ats.Server { public partial class YmInstitutionDALServer : DALServer<Ats.Model.DataManager.StaticData.YmInstitution>, Ats.DAL.Interface.DataManager.StaticData.IYmInstitutionDALServer { } }
