// Stand-in for the Ats server's rate panel requests: modifiers, offer groups and rate sets of the store
using System.Collections.Generic;
using Ats.Foundation.Message;
using Ats.Model.Blender;
using Ats.Model.DataManager.StaticData;
using Brivalin.Model;

namespace Ats.Server
{
    public partial class RatePanelDALServer : DALServer<BlenderRateset>, Ats.DAL.Interface.DalreTor.RatePanel.IRatePanelDALServer
    {
        /// <summary>Every fixed-point modifier (RateModifier rows: MifKey, MifValue).</summary>
        public AtsMsg<List<RateModifier>> SelectModifier()
        {
            return Run(() => { var l = SelectOf<RateModifier>(null); return Ok(l, l.Count + " row(s)"); });
        }

        /// <summary>Every offer group.</summary>
        public AtsMsg<List<OfrGrpgTbl>> SelectOfrGrpgTbl()
        {
            return Run(() => { var l = SelectOf<OfrGrpgTbl>(null); return Ok(l, l.Count + " row(s)"); });
        }

        /// <summary>Every rate set row (rate set, group, pair, tenors, display order).</summary>
        public AtsMsg<List<BlenderRateset>> SelectRateset()
        {
            return Run(() => { var l = Store.Select<BlenderRateset>(TableOf(null), null); return Ok(l, l.Count + " row(s)"); });
        }

        /// <summary>Replaces all rate set rows by the given ones (the panel sends the whole collection).</summary>
        public AtsMsg<object> UpdateRateset(List<BlenderRateset> list)
        {
            return Run(() => { var l = Store.UpdateBatch(TableOf(null), list ?? new List<BlenderRateset>(), null); return Ok<object>(l, l.Count + " row(s)"); });
        }
    }
}
