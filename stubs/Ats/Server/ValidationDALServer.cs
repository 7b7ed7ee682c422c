// Stand-in for the Ats validation service: forced logout of online sessions
using System;
using System.Collections.Generic;
using System.Linq;
using Ats.DAL.Interface.Validation;
using Ats.Foundation.Message;
using Ats.Model.YG;

namespace Ats.Server
{
    /// <summary>
    /// Ends sessions held in the Usersessioncontrol table and tells the bus. The reply body carries
    /// "code": "0001" when sessions were ended, "0002" when none matched.
    /// </summary>
    public partial class ValidationDALServer : DALServer<Usersessioncontrol>, IValidationDALServer
    {
        /// <summary>Topic on which the ended session ids are published.</summary>
        public const string LogoutTopic = "ATS.V.LOGOUT";

        public AtsMsg<Dictionary<string, object>> ForceLogout(string sessionId)
        {
            return Run(() => End(s => s.SessionId == sessionId));
        }

        /// <summary>Ends the sessions under the given members/institutions (Inf1 "code|..."), all of them when parents is null.</summary>
        public AtsMsg<Dictionary<string, object>> ForceLogout2(string roleType, List<string> parents)
        {
            return Run(() => End(s => parents == null || parents.Any(p => s.Inf1 != null && s.Inf1.StartsWith(p + "|"))));
        }

        AtsMsg<Dictionary<string, object>> End(Func<Usersessioncontrol, bool> which)
        {
            List<Usersessioncontrol> ended;
            lock (Store.SyncRoot)
            {
                ended = Store.Select<Usersessioncontrol>(TableOf(null), null).Where(which).ToList();
                Store.DeleteBatch(TableOf(null), ended);
            }
            foreach (var s in ended) Publish(LogoutTopic, s.SessionId);
            var body = new Dictionary<string, object> { { "code", ended.Count > 0 ? "0001" : "0002" }, { "count", ended.Count } };
            return Ok(body, ended.Count + " session(s) ended");
        }
    }
}
