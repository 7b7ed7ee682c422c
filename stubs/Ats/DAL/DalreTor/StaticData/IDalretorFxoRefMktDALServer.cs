// Stand-in for the Ats data-access interface IDalretorFxoRefMktDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DalreTor.StaticData
{
    public partial interface IDalretorFxoRefMktDALServer : IDALServer<Ats.Model.DalreTor.DalretorFxoRefMkt> { }
}

namespace Ats.Server { public partial class DalretorFxoRefMktDALServer : DALServer<Ats.Model.DalreTor.DalretorFxoRefMkt>, Ats.DAL.Interface.DalreTor.StaticData.IDalretorFxoRefMktDALServer { } }
