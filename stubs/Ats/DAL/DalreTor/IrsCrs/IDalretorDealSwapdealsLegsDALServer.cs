// Stand-in for the Ats data-access interface IDalretorDealSwapdealsLegsDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DalreTor.IrsCrs
{
    public partial interface IDalretorDealSwapdealsLegsDALServer : IDALServer<Ats.Model.DalreTor.DalretorDealSwapdealsLegs> { }
}

namespace Ats.Server { public partial class DalretorDealSwapdealsLegsDALServer : DALServer<Ats.Model.DalreTor.DalretorDealSwapdealsLegs>, Ats.DAL.Interface.DalreTor.IrsCrs.IDalretorDealSwapdealsLegsDALServer { } }
