// Stand-in for the Ats data-access interface IStoplosslimitSvrDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.StoplosslimitSvr
{
    public partial interface IStoplosslimitSvrDALServer
    {
        void subscribeLimitSvr(string[] topics);
        void unSubscribeLimitSvr(string[] topics);
    }
}
