// Stand-in for the Ats data-access interface IFeedStatusMonitorDALService
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Blender
{
    public partial interface IFeedStatusMonitorDALService
    {
        void SubScribe(string srvId, string[] topics);
        void UnSubScribe(string srvId, string[] topics);
    }
}
