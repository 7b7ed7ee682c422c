// Stand-in for the Ats data-access interface IYmClientDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DataManager.StaticData
{
    public partial interface IYmClientDALServer : IDALServer<Ats.Model.DataManager.StaticData.YmClient>
    {
        AtsMsg<List<Ats.Model.DataManager.StaticData.YmClient>> SelectJust(Condition condition);
        AtsMsg<Ats.Model.DataManager.StaticData.YmClient> UpdateInfo5(Condition condition);
        AtsMsg<Ats.Model.DataManager.StaticData.YmClient> UpdatePwd(Condition condition);
        AtsMsg<Ats.Model.ATSUser> UpdatePwd2(Ats.Model.ATSUser po);
    }
}
