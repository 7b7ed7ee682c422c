// Stand-in for the Ats server's trading accounts: the generic table plus the accounts of a user group at a location
using System.Collections.Generic;
using Ats.Foundation.Message;
using Ats.Model;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.Server
{
    public partial class DalreTorAccountDALServer : DALServer<DalreTorAccount>, Ats.DAL.Interface.StaticData.IDalreTorAccountDALServer
    {
        /// <summary>The accounts of the group (AtsGroupShortname) at the location.</summary>
        public AtsMsg<List<DalreTorAccount>> selectByAtsGroupShortname(string groupName, string location)
        {
            return Run(() =>
            {
                var c = new Condition();
                c.AndCondition("AtsGroupShortname", groupName);
                c.AndCondition("Location", location);
                var l = SelectOf<DalreTorAccount>(c);
                return Ok(l, l.Count + " row(s)");
            });
        }
    }
}
