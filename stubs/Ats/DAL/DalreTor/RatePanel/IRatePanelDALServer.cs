// Stand-in for the Ats data-access interface IRatePanelDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DalreTor.RatePanel
{
    public partial interface IRatePanelDALServer
    {
        AtsMsg<List<Ats.Model.DataManager.StaticData.RateModifier>> SelectModifier();
        AtsMsg<List<Ats.Model.Blender.OfrGrpgTbl>> SelectOfrGrpgTbl();
        AtsMsg<List<Brivalin.Model.BlenderRateset>> SelectRateset();
        AtsMsg<object> UpdateRateset(List<Brivalin.Model.BlenderRateset> list);
    }
}
