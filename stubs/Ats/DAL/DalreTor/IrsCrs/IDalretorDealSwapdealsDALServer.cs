// Stand-in for the Ats data-access interface IDalretorDealSwapdealsDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DalreTor.IrsCrs
{
    public partial interface IDalretorDealSwapdealsDALServer : IDALServer<Ats.Model.DalreTor.DalretorDealSwapdeals> { }
}

namespace Ats.Server { public partial class DalretorDealSwapdealsDALServer : DALServer<Ats.Model.DalreTor.DalretorDealSwapdeals>, Ats.DAL.Interface.DalreTor.IrsCrs.IDalretorDealSwapdealsDALServer { } }
