// Stand-in for the Ats client data service: clients and their password changes (the methods its callers use, and SelectJust)
using System.Collections.Generic;
using System.Linq;
using Ats.DAL.Interface.DataManager.StaticData;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Model;
using Ats.Model.DataManager.StaticData;

namespace Ats.Server
{
    public partial class YmClientDALServer : DALServer<YmClient>, IYmClientDALServer
    {
        /// <summary>The clients matching the condition (the plain client fields).</summary>
        public AtsMsg<List<YmClient>> SelectJust(Condition condition)
        {
            return Select(condition);
        }

        /// <summary>Sets the login password ("Pwd" entry) of the client matching the other entries.</summary>
        public AtsMsg<YmClient> UpdatePwd(Condition condition)
        {
            return Run(() => SetByPwd(condition, (c, pwd) => c.Password = pwd));
        }

        /// <summary>Sets the fund password, kept in Info5, of the client matching the other entries.</summary>
        public AtsMsg<YmClient> UpdateInfo5(Condition condition)
        {
            return Run(() => SetByPwd(condition, (c, pwd) => c.Info5 = pwd));
        }

        /// <summary>Sets the password of the ATS user with po's Shortname.</summary>
        public AtsMsg<ATSUser> UpdatePwd2(ATSUser po)
        {
            return Run(() =>
            {
                var c = new Condition { TableName = "ATSUser" };
                c.AndCondition("Shortname", po.Shortname, ConditionOperator.Equal);
                var user = Store.Select<ATSUser>("ATSUser", c).FirstOrDefault();
                if (user == null) return Fail<ATSUser>("no user " + po.Shortname, NotFoundCode);
                user.Password = po.Password;
                Store.Update("ATSUser", user, c);
                return Ok(user, "password changed");
            });
        }

        AtsMsg<YmClient> SetByPwd(Condition condition, System.Action<YmClient, string> set)
        {
            var pwd = condition.ConditionInfos.FirstOrDefault(i => i.FieldName == "Pwd");
            var match = new Condition { TableName = condition.TableName };
            foreach (var i in condition.ConditionInfos.Where(i => i.FieldName != "Pwd")) match.AndCondition(i);
            var client = Store.Select<YmClient>(TableOf(match), match).FirstOrDefault();
            if (client == null) return Fail<YmClient>("no such client", NotFoundCode);
            set(client, pwd == null ? null : System.Convert.ToString(pwd.FieldValue));
            Store.Update(TableOf(match), client, match);
            return Ok(client, "password changed");
        }
    }
}
