// Stand-in for the Ats server's received-data settings of the feeds: a new setting gets the next SeqNo
using Ats.Foundation.Message;
using Ats.Model.Blender;

namespace Ats.Server
{
    public partial class RcvDataCfgTblDALServer
    {
        public override AtsMsg<RcvDataCfgTbl> Insert(RcvDataCfgTbl po)
        {
            return Run(() => { BlenderKeys.Fill(TableOf(null), po, "SeqNo"); return base.Insert(po); });
        }
    }
}
