// Stand-in for the Ats server's scenarios: SaveBatch replaces a group's scenarios of one type, new ones get the next ScnId
using System.Collections.Generic;
using Ats.Foundation.Message;
using Ats.Model.Blender;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.Server
{
    public partial class ScnDefTblDALServer : DALServer<ScnDefTbl>, Ats.DAL.Interface.Blender.IScnDefTblDALServer
    {
        public override AtsMsg<ScnDefTbl> Insert(ScnDefTbl po)
        {
            return Run(() => { BlenderKeys.Fill(TableOf(null), po, "ScnId"); return base.Insert(po); });
        }

        /// <summary>The list becomes the whole set of the group's scenarios of the type (ScnTpcd); returns the saved rows.</summary>
        public AtsMsg<List<ScnDefTbl>> SaveBatch(List<ScnDefTbl> list, string groupId, string type)
        {
            return Run(() =>
            {
                lock (Store.SyncRoot)
                {
                    string table = TableOf(null);
                    foreach (ScnDefTbl po in list ?? new List<ScnDefTbl>())
                    {
                        po.OfrGrpgId = groupId;
                        po.ScnTpcd = type;
                    }
                    BlenderKeys.FillAll(table, list, "ScnId");
                    var c = new Condition();
                    c.TableName = table;
                    c.AndCondition("OfrGrpgId", groupId);
                    c.AndCondition("ScnTpcd", type);
                    var saved = Store.UpdateBatch(table, list, c);
                    return Ok(saved, saved.Count + " row(s) saved");
                }
            });
        }
    }
}
