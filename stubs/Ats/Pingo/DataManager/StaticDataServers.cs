// Stand-in for the Ats static-data XML servers: book structure (branches, portfolios), pairs, system parameters, risk-factor groups, markets, counterparties, folders
using System.Collections.Generic;
using System.Linq;
using Ats.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.Pingo.DataManager.StaticData.BookStructure
{
    public static partial class BranchesServer
    {
        /// <summary>Every branch (table Branches: SHORTNAME, NAME ...).</summary>
        public static ATSFeedMessage Select() { return PingoFeed.Rows("Branches", null); }
    }

    public static partial class PortfoliosServer
    {
        /// <summary>Every portfolio (table Portfolios: SHORTNAME, BRANCHES_SHORTNAME, PORTFOLIOS_SHORTNAME_PARENT, PARENT_TYPE).</summary>
        public static ATSFeedMessage Select() { return PingoFeed.Rows("Portfolios", null); }
    }
}

namespace Ats.Pingo.DataManager.StaticData.Pair
{
    public static partial class PairServer
    {
        /// <summary>Every currency pair (table Pair).</summary>
        public static ATSFeedMessage Select() { return PingoFeed.Rows("Pair", null); }
    }
}

namespace Ats.Pingo.DataManager.StaticData.Parameters
{
    /// <summary>System parameters: rows of table Parameters (ParameterName, ParameterValue, Location).</summary>
    public static partial class ParametersServer
    {
        /// <summary>The parameter of that name.</summary>
        public static ATSFeedMessage SelectByName(string name)
        {
            return PingoFeed.Rows("Parameters", new Condition().AndCondition("ParameterName", name));
        }

        /// <summary>Stores the parameters of the XML (&lt;Body&gt; records), each matched by ParameterName; fails when one is unknown.</summary>
        public static ATSFeedMessage UpdateSystemParameters(string xml)
        {
            return PingoFeed.Run(() =>
            {
                var records = PingoFeed.Records(xml);
                foreach (var r in records)
                {
                    string name = PingoFeed.Text(r, "ParameterName");
                    if (PingoFeed.Store.UpdateRows("Parameters", r, new Condition().AndCondition("ParameterName", name)) == 0)
                        return PingoFeed.Fail("No parameter " + name);
                }
                return PingoFeed.Message("Parameters", records);
            });
        }
    }
}

namespace Ats.Pingo.AccountManager
{
    /// <summary>The manual batch control rows (table Servicebatch), as ServiceBatch records.</summary>
    public static partial class ManaulServiceBatchServer
    {
        /// <summary>The row of service args[0] and process args[1].</summary>
        public static ATSFeedMessage Select(string[] args)
        {
            return PingoFeed.Rows("Servicebatch", new Condition().AndCondition("Servicename", args[0]).AndCondition("Processname", args[1]));
        }

        /// <summary>
        /// Stores the record of args[0] (&lt;BODY&gt;&lt;ServiceBatch&gt;...) by Servicename, Processname and
        /// Location, adding it when absent. A Controlstatus of "S"/"C" starts the service.
        /// </summary>
        public static ATSFeedMessage Update(string[] args)
        {
            return PingoFeed.Run(() =>
            {
                var records = PingoFeed.Records(args[0]);
                foreach (var r in records)
                {
                    r.Remove("id");
                    var key = new Condition().AndCondition("Servicename", PingoFeed.Text(r, "Servicename"))
                        .AndCondition("Processname", PingoFeed.Text(r, "Processname")).AndCondition("Location", PingoFeed.Text(r, "Location"));
                    if (PingoFeed.Store.UpdateRows("Servicebatch", r, key) == 0) PingoFeed.Store.InsertRow("Servicebatch", r);
                    string status = PingoFeed.Text(r, "Controlstatus");
                    if ((status == "S" || status == "C") && Ats.Server.ServiceBatchRunner.Jobs.ContainsKey(PingoFeed.Text(r, "Servicename")))
                        Ats.Server.ServiceBatchRunner.Start(PingoFeed.Text(r, "Servicename"), PingoFeed.Text(r, "Parameter"), PingoFeed.Text(r, "Location"));
                }
                return PingoFeed.Message("ServiceBatch", records);
            });
        }
    }
}

namespace Ats.Pingo.DataManager.StaticData.InstrumentRiskFactoryGroup
{
    /// <summary>The risk-factor groups a product template can be filed under.</summary>
    public static partial class InstrumentRiskFactoryGroupService
    {
        /// <summary>Every group (table InstrumentRiskFactoryGroup: SHORTNAME, NAME).</summary>
        public static Ats.Message.ATSFeedMessage Select() { return PingoFeed.Rows("InstrumentRiskFactoryGroup", null); }
    }
}

namespace Ats.Pingo.DataManager.StaticData.Markets
{
    public static partial class MarketsServer
    {
        /// <summary>The markets of those short names (table Markets: SHORTNAME, NAME, CURRENCY ...).</summary>
        public static ATSFeedMessage SelectByShortName(string[] shortnames)
        {
            var c = new Condition().AndCondition("Shortname", string.Join(",", shortnames ?? new string[0]), Ats.Foundation.Condition.ConditionOperator.In);
            return PingoFeed.Rows("Markets", c);
        }
    }
}

namespace Ats.Pingo.DataManager.StaticData.Customer
{
    public static partial class CustomerServer
    {
        /// <summary>Every counterparty (table Customer).</summary>
        public static ATSFeedMessage SelectCustomer() { return Select(); }

        /// <summary>The counterparties as the client caches them (the same rows).</summary>
        public static ATSFeedMessage Select_Cache() { return Select(); }
    }
}

namespace Ats.Pingo.DataManager.StaticData.Folder
{
    public static partial class FolderServer
    {
        /// <summary>Every folder (table Folder).</summary>
        public static ATSFeedMessage Select() { return PingoFeed.Rows("Folder", null); }
    }
}
