// Stand-in for the Ats data-access interface IBilateralOrderSvrDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.BilateralOrderSvr
{
    public partial interface IBilateralOrderSvrDALServer
    {
        void SubScribeBilateralOrderSvr(string[] topics);
        void UnSubScribeBilateralOrderSvr(string[] topics);
        AtsMsg<Ats.Model.MO.Message.QuoteStatusReport> commonReq(Ats.Model.MO.Message.QuoteStatusReport req);
    }
}
