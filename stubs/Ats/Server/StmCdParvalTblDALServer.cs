// Stand-in for the Ats server's system code values: the values of one code list
using System.Collections.Generic;
using Ats.Foundation.Message;
using Ats.Model.Common;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.Server
{
    public partial class StmCdParvalTblDALServer : DALServer<StmCdParvalTbl>, Ats.DAL.Interface.Common.IStmCdParvalTblDALServer
    {
        /// <summary>The values whose code list (StmCd) is param, in stored order.</summary>
        public AtsMsg<List<StmCdParvalTbl>> SelectByParam(string param)
        {
            var c = new Condition();
            c.TableName = "StmCdParvalTbl";
            c.AndCondition("StmCd", param);
            return Select(c);
        }
    }
}
