// Stand-in for the Ats market-data position server: the currency pairs the guide rates are kept for
using System.Collections.Generic;
using Ats.DAL.Interface.DataManager.MarketData;
using Ats.Foundation.Message;
using Ats.Model;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.Server
{
    public partial class HrXwPositionDALServer : DALServer<Pair>, IHrXwPositionDALServer
    {
        /// <summary>Every currency pair (table Pair).</summary>
        public AtsMsg<List<Pair>> SelectCurrency()
        {
            return Select(new Condition { TableName = "Pair" });
        }
    }
}
