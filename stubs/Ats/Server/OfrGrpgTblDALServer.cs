// Stand-in for the Ats offer-grouping service: groupings by role and location (the method 001 calls)
using System.Collections.Generic;
using System.Linq;
using Ats.Foundation.Message;
using Ats.Model.Blender;

namespace Ats.Server
{
    public partial class OfrGrpgTblDALServer : DALServer<OfrGrpgTbl>
    {
        /// <summary>The groupings of a location for a role; an empty role or location matches any.</summary>
        public AtsMsg<List<OfrGrpgTbl>> selectByRoleAndLocation(string role, string location)
        {
            return Run(() =>
            {
                var l = Store.Select<OfrGrpgTbl>(TableOf(null), null)
                    .Where(o => (string.IsNullOrEmpty(role) || o.Role == role) && (string.IsNullOrEmpty(location) || o.Location == location)).ToList();
                return Ok(l, l.Count + " row(s)");
            });
        }
    }
}
