// Stand-in for the Ats ATS user server: the users (table AtsUser) by short name
using System.Collections.Generic;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.Server
{
    /// <summary>ATS_USER; selectByShortName gives the users with that short name.</summary>
    public partial class AtsuserDALServer : DALServer<Ats.Model.ATSUser>, Ats.DAL.Interface.StaticData.IAtsuserDALServer
    {
        public AtsMsg<List<Ats.Model.ATSUser>> selectByShortName(string shortName)
        {
            var c = new Condition { TableName = "AtsUser" };
            c.AndCondition("Shortname", shortName);
            return Select(c);
        }
    }
}
