// Stand-in for the Ats data-access interface ICurrencyDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.StaticData
{
    public partial interface ICurrencyDALServer : IDALServer<Ats.Model.Currency>
    {
        AtsMsg<List<Ats.Model.Currency>> Select();
    }
}
