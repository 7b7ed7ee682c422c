// Stand-in for the Ats data-access interface IDalretorDealFxoptionLegsDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.FXOption
{
    public partial interface IDalretorDealFxoptionLegsDALServer : IDALServer<Ats.Model.DalretorDealFxoptionLegs> { }
}

namespace Ats.Server { public partial class DalretorDealFxoptionLegsDALServer : DALServer<Ats.Model.DalretorDealFxoptionLegs>, Ats.DAL.Interface.FXOption.IDalretorDealFxoptionLegsDALServer { } }
