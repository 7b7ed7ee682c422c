// Stand-in for the Ats static-data choice-values server: a choice list's items by the list's short name
using System.Collections.Generic;
using Ats.DAL.Interface.StaticData;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Model;

namespace Ats.Server
{
    /// <summary>Choice items are the rows of table ADBChoicesValues (= Adbchoicesvalues), one list per Shortname.</summary>
    public partial class ADBChoicesValuesDALServer : DALServer<ADBChoicesValues>, IADBChoicesValuesDALServer
    {
        public AtsMsg<List<ADBChoicesValues>> SelectByShortName(string shortName)
        {
            var c = new Condition { TableName = "ADBChoicesValues" };
            c.AndCondition("Shortname", shortName, ConditionOperator.Equal);
            c.OrderInfos.Add(new Ats.Foundation.Utils.Condition.OrderInfo("Choiceorder"));
            return Select(c);
        }
    }
}
