// Stand-in for the Ats server's offer groups: new groups get the next id; groups by role and location (RlOfrGrpgTbl); a group's feeds
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Ats.Foundation.Message;
using Ats.Model.Blender;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.Server
{
    public partial class OfrGrpgTblDALServer : DALServer<OfrGrpgTbl>, Ats.DAL.Interface.Blender.IOfrGrpgTblDALServer
    {
        public override AtsMsg<OfrGrpgTbl> Insert(OfrGrpgTbl po)
        {
            return Run(() => { BlenderKeys.Fill(TableOf(null), po, "OfrGrpgId"); return base.Insert(po); });
        }

        /// <summary>The groups linked to the role at the location.</summary>
        public AtsMsg<List<OfrGrpgTbl>> selectByRoleAndLocation(string role, string location)
        {
            return Run(() =>
            {
                var links = new Condition();
                links.TableName = "RlOfrGrpgTbl";
                links.AndCondition("RoleShortname", role);
                links.AndCondition("Location", location);
                var ids = SelectOf<RlOfrGrpgTbl>(links).Select(r => r.OfrGrpgId).ToList();
                var groups = Store.Select<OfrGrpgTbl>(TableOf(null), null).Where(g => ids.Contains(g.OfrGrpgId)).ToList();
                return Ok(groups, groups.Count + " row(s)");
            });
        }

        /// <summary>The groups of the signed-in user's role at the user's location (the session: the host's Shell.settings.xml).</summary>
        public AtsMsg<List<OfrGrpgTbl>> selectByRolesLocation()
        {
            string role = null, location = null;
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Shell.settings.xml");
            if (File.Exists(file))
            {
                XElement root = XDocument.Load(file).Root;
                XElement user = root.Element("user");
                role = user == null ? null : (string)user.Attribute("RoleName");
                XElement param = root.Elements("param").FirstOrDefault(p => (string)p.Attribute("name") == "LOCATION_PARAM");
                location = param == null ? null : (string)param.Attribute("value");
            }
            return selectByRoleAndLocation(role, location);
        }

        /// <summary>The feed numbers (DtsrSn, as text) the group takes data from, each once.</summary>
        public AtsMsg<List<string>> selectDtsrByGroupId(string groupId)
        {
            return Run(() =>
            {
                var c = new Condition();
                c.TableName = "OfrGrpgDefTbl";
                c.AndCondition("OfrGrpgId", groupId);
                var ids = SelectOf<OfrGrpgDefTbl>(c).Select(d => d.DtsrSn.ToString()).Distinct().ToList();
                return Ok(ids, ids.Count + " row(s)");
            });
        }
    }
}
