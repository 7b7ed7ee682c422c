// Stand-in for the Ats server's feed table: a new feed gets the next feed number (DtsrSn)
using Ats.Foundation.Message;
using Ats.Model.Blender;

namespace Ats.Server
{
    public partial class DtsrDefTblDALServer
    {
        public override AtsMsg<DtsrDefTbl> Insert(DtsrDefTbl po)
        {
            return Run(() => { BlenderKeys.Fill(TableOf(null), po, "DtsrSn"); return base.Insert(po); });
        }
    }
}
