// Stand-in for the Ats data-access interface IYmAccountDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Order
{
    public partial interface IYmAccountDALServer : IDALServer<Ats.Model.Order.YmAccount>
    {
        AtsMsg<List<Ats.Model.Order.Institution>> SelectInstitution(Condition condition);
        AtsMsg<List<Ats.Model.Order.YmAccount>> SelectMember(Condition condition);
        AtsMsg<List<Ats.Model.Order.YmAccount>> SelectParam(Condition condition);
    }
}
