// Stand-in for the Ats data-access interface IADBChoicesValuesDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.StaticData
{
    public partial interface IADBChoicesValuesDALServer : IDALServer<Ats.Model.ADBChoicesValues>
    {
        AtsMsg<List<Ats.Model.ADBChoicesValues>> SelectByShortName(string shortName);
    }
}
