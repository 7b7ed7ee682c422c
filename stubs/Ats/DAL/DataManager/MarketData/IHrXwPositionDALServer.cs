// Stand-in for the Ats data-access interface IHrXwPositionDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.DataManager.MarketData
{
    public partial interface IHrXwPositionDALServer
    {
        AtsMsg<List<Ats.Model.Pair>> SelectCurrency();
    }
}
