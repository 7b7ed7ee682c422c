// Stand-in for the Ats data-access interface INdffixingDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DataManager.StaticData
{
    public partial interface INdffixingDALServer : IDALServer<Ats.Model.DataManager.StaticData.Ndffixing> { }
}

namespace Ats.Server { public partial class NdffixingDALServer : DALServer<Ats.Model.DataManager.StaticData.Ndffixing>, Ats.DAL.Interface.DataManager.StaticData.INdffixingDALServer { } }
