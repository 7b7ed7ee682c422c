// Stand-in for the Ats server's cross-rate calculation settings: a new setting gets the next SeqNo
using Ats.Foundation.Message;
using Ats.Model.Blender;

namespace Ats.Server
{
    public partial class OfrAcrsClcSetTblDALServer
    {
        public override AtsMsg<OfrAcrsClcSetTbl> Insert(OfrAcrsClcSetTbl po)
        {
            return Run(() => { BlenderKeys.Fill(TableOf(null), po, "SeqNo"); return base.Insert(po); });
        }
    }
}
