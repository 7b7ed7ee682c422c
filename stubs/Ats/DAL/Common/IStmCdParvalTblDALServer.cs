// Stand-in for the Ats data-access interface IStmCdParvalTblDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Common
{
    public partial interface IStmCdParvalTblDALServer : IDALServer<Ats.Model.Common.StmCdParvalTbl>
    {
        AtsMsg<List<Ats.Model.Common.StmCdParvalTbl>> SelectByParam(string param);
    }
}
