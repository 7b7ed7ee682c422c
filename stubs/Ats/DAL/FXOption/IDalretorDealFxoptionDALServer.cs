// Stand-in for the Ats data-access interface IDalretorDealFxoptionDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.FXOption
{
    public partial interface IDalretorDealFxoptionDALServer : IDALServer<Ats.Model.DalretorDealFxoption> { }
}

namespace Ats.Server { public partial class DalretorDealFxoptionDALServer : DALServer<Ats.Model.DalretorDealFxoption>, Ats.DAL.Interface.FXOption.IDalretorDealFxoptionDALServer { } }
