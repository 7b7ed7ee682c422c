// Stand-in for the Ats data-access interface IYgModifiersDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YG
{
    public partial interface IYgModifiersDALServer : IDALServer<Ats.Model.YG.YgModifiers>
    {
        AtsMsg<List<Ats.Model.YG.YgModifiers>> UpdateBatchPlus(List<Ats.Model.YG.YgModifiers> list, Condition condition);
    }
}
