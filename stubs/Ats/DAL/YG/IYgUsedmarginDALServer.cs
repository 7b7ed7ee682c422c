// Stand-in for the Ats data-access interface IYgUsedmarginDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgUsedmarginDALServer : IDALServer<Ats.Model.YG.YgUsedmargin>
    {
        AtsMsg<Dictionary<string, int>> SelectCountParam(Condition condition);
        AtsMsg<List<Ats.Model.YG.YgUsedmarginPlus>> SelectParam(Condition condition);
    }
}
