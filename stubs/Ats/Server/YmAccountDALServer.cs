// Stand-in for the Ats account service: members and the institutions under them (the methods its callers use, and SelectParam)
using System.Collections.Generic;
using Ats.DAL.Interface.Order;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Model.Order;

namespace Ats.Server
{
    /// <summary>Members and institutions are both YmAccount rows; an institution's ParentCode is its member.</summary>
    public partial class YmAccountDALServer : DALServer<YmAccount>, IYmAccountDALServer
    {
        /// <summary>The institutions (accounts with a ParentCode) matching the condition, one Institution per member: Account the member, List its institutions.</summary>
        public AtsMsg<List<Institution>> SelectInstitution(Condition condition)
        {
            return Run(() =>
            {
                var byMember = new Dictionary<string, Institution>();
                var l = new List<Institution>();
                foreach (var a in Store.Select<YmAccount>(TableOf(condition), condition))
                {
                    if (string.IsNullOrEmpty(a.ParentCode)) continue;
                    Institution m;
                    if (!byMember.TryGetValue(a.ParentCode, out m)) { m = new Institution { Account = a.ParentCode, List = new List<YmAccount>() }; byMember.Add(a.ParentCode, m); l.Add(m); }
                    m.List.Add(a);
                }
                return Ok(l, l.Count + " row(s)");
            });
        }

        public AtsMsg<List<YmAccount>> SelectMember(Condition condition)
        {
            return Select(condition);
        }

        /// <summary>The accounts matching the condition, paged when it asks for pages.</summary>
        public AtsMsg<List<YmAccount>> SelectParam(Condition condition)
        {
            return condition != null && condition.Page ? SelectPage(condition) : Select(condition);
        }
    }
}
