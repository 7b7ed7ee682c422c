// Stand-in for the Ats choice-list service: a list's values by its name
using System.Collections.Generic;
using System.Linq;
using Ats.DAL.Interface.Common;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Model.Common;

namespace Ats.Server
{
    public partial class YmAdbchoicesvaluesDALServer : DALServer<YmAdbchoicesvalues>, IYmAdbchoicesvaluesDALServer
    {
        /// <summary>The values of the choice list named param (rows of YmAdbchoicesvalues with that Shortname).</summary>
        public AtsMsg<List<YmAdbchoicesvalues>> SelectByParam(string param)
        {
            var c = new Condition { TableName = "YmAdbchoicesvalues" };
            c.AndCondition("Shortname", param, ConditionOperator.Equal);
            return Select(c);
        }

        /// <summary>The items of the choice list named param (Adbchoicesvalues rows with that Shortname), in Choiceorder.</summary>
        public AtsMsg<List<Adbchoicesvalues>> SelectAdbvaluesByParam(string param)
        {
            return Run(() =>
            {
                var c = new Condition { TableName = "Adbchoicesvalues" };
                c.AndCondition("Shortname", param, ConditionOperator.Equal);
                var l = Store.Select<Adbchoicesvalues>("Adbchoicesvalues", c).OrderBy(v => Order(v.Choiceorder)).ToList();
                return Ok(l, l.Count + " row(s)");
            });
        }

        static int Order(string s) { int n; return int.TryParse(s, out n) ? n : int.MaxValue; }
    }
}
