// Stand-in for the Ats choice-list service: a list's values by its name (the method 001 calls)
using System.Collections.Generic;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Model.Common;

namespace Ats.Server
{
    public partial class YmAdbchoicesvaluesDALServer : DALServer<YmAdbchoicesvalues>
    {
        /// <summary>The values of the choice list named param (rows of YmAdbchoicesvalues with that Shortname).</summary>
        public AtsMsg<List<YmAdbchoicesvalues>> SelectByParam(string param)
        {
            var c = new Condition { TableName = "YmAdbchoicesvalues" };
            c.AndCondition("Shortname", param, ConditionOperator.Equal);
            return Select(c);
        }
    }
}
