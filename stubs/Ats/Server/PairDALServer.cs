// Stand-in for the Ats currency pair server: the pairs (table Pair)
using System.Collections.Generic;
using Ats.DAL.Interface.StaticData;
using Ats.Foundation.Message;
using Ats.Model;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.Server
{
    public partial class PairDALServer : DALServer<Pair>, IPairDALServer
    {
        public AtsMsg<List<Pair>> SelectAll()
        {
            return Select(new Condition { TableName = "Pair" });
        }
    }
}
