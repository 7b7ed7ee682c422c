// Stand-in for the Ats customer-information server: a customer's data and accounts by customer number
using System.Linq;
using Ats.DAL.Interface.Organization;
using Ats.Foundation.Condition;
using Ats.Model.Organization;

namespace Ats.Server
{
    /// <summary>
    /// Customers are CustInfo rows and their accounts AcctInfo rows, both keyed by custno (a customer
    /// number is unique in the store, so the branch does not narrow the lookup).
    /// </summary>
    public partial class CustInfoDALServer : DALServer<CustInfo>, ICustInfoDALServer
    {
        static Condition Of(string table, string custNo)
        {
            var c = new Condition { TableName = table };
            c.AndCondition("custno", custNo, ConditionOperator.Equal);
            return c;
        }

        /// <summary>The customer with that number (null when none is held).</summary>
        public CustInfo RequestCustInfoData(string custNo, string branchName)
        {
            return Store.Select<CustInfo>("CustInfo", Of("CustInfo", custNo)).FirstOrDefault();
        }

        /// <summary>The customer's accounts.</summary>
        public AccountMsg RequestAcctInfoData(string custNo, string branchName)
        {
            return new AccountMsg { acctList = Store.Select<AcctInfo>("AcctInfo", Of("AcctInfo", custNo)) };
        }
    }
}
