// Stand-in for the Ats data-access interface IDalretorDealFxfwdDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DataManager.StaticData
{
    public partial interface IDalretorDealFxfwdDALServer : IDALServer<Ats.Model.DataManager.StaticData.DalretorDealFxfwd> { }
}

namespace Ats.Server { public partial class DalretorDealFxfwdDALServer : DALServer<Ats.Model.DataManager.StaticData.DalretorDealFxfwd>, Ats.DAL.Interface.DataManager.StaticData.IDalretorDealFxfwdDALServer { } }
