// Stand-in for the Ats data-access interface IBilateralOrderMnuSvrDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.BilateralOrderSvr
{
    public partial interface IBilateralOrderMnuSvrDALServer
    {
        void SubScribeBilateralOrderSvr(string[] topics);
        void UnSubScribeBilateralOrderSvr(string[] topics);
    }
}
