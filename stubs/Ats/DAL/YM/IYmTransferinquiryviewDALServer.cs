// Stand-in for the Ats data-access interface IYmTransferinquiryviewDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.YM
{
    public partial interface IYmTransferinquiryviewDALServer : IDALServer<Ats.Model.YM.YmTransferinquiryview> { }
}

namespace Ats.Server { public partial class YmTransferinquiryviewDALServer : DALServer<Ats.Model.YM.YmTransferinquiryview>, Ats.DAL.Interface.YM.IYmTransferinquiryviewDALServer { } }
