// Stand-in for the Ats data-access interface IYmLoginSpeSetDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Validation
{
    public partial interface IYmLoginSpeSetDALServer : IDALServer<Ats.Model.YM.YmLoginSpeSet>
    {
        AtsMsg<List<Ats.Model.YM.YmLoginSpeSet>> UpdateList(List<Ats.Model.YM.YmLoginSpeSet> list, Condition condition);
    }
}
