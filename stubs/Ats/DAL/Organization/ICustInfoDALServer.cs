// Stand-in for the Ats data-access interface ICustInfoDALServer
using System;
using System.Collections.Generic;
using Ats.DAL.Interface;
using Ats.Foundation.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.DAL.Interface.Organization
{
    public partial interface ICustInfoDALServer : IDALServer<Ats.Model.Organization.CustInfo>
    {
        Ats.Model.Organization.CustInfo RequestCustInfoData(string custNo, string branchName);
        Ats.Model.Organization.AccountMsg RequestAcctInfoData(string custNo, string branchName);
    }
}
