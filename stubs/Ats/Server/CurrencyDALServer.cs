// Stand-in for the Ats static-data currency server: the currencies (table Currency)
using System.Collections.Generic;
using Ats.DAL.Interface.StaticData;
using Ats.Foundation.Message;
using Ats.Model;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.Server
{
    public partial class CurrencyDALServer : DALServer<Currency>, ICurrencyDALServer
    {
        /// <summary>Every currency.</summary>
        public AtsMsg<List<Currency>> Select()
        {
            return Select(new Condition { TableName = "Currency" });
        }
    }
}
