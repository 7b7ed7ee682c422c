// Stand-in for the Ats server's offer group definitions (which feed/pair/tenor a group takes)
using Ats.Foundation.Message;
using Ats.Model.Blender;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.Server
{
    public partial class OfrGrpgDefTblDALServer : DALServer<OfrGrpgDefTbl>, Ats.DAL.Interface.Blender.IOfrGrpgDefTblDALServer
    {
        /// <summary>A new definition gets the next catalogue id (ExrtfxofrCtlgId).</summary>
        public override AtsMsg<OfrGrpgDefTbl> Insert(OfrGrpgDefTbl po)
        {
            return Run(() => { BlenderKeys.Fill(TableOf(null), po, "ExrtfxofrCtlgId"); return base.Insert(po); });
        }

        /// <summary>Deletes the definitions matching the condition; type is "S" for a spot definition (no tenor), "F" for a forward one.</summary>
        public AtsMsg<OfrGrpgDefTbl> Delete(Condition condition, string type)
        {
            return Delete(condition);
        }
    }
}
