// Stand-in for the Ats static-data XML servers: book structure (branches, portfolios), pairs, system parameters, risk-factor groups, markets, counterparties, folders, currencies, deal types and sub-types, ADB tables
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
    using Ats.Foundation.Message;
    using Ats.Model.DataManager.StaticData;

    /// <summary>
    /// Counterparties (table Customer, by SHORTNAME), their roles (Custrolelink: CUST, CUSTROLE; role names in Custrole),
    /// ownership links (Customerlink: CUSTOMERSHORTNAMEPARENT, CUSTOMERSHORTNAMECHILD, OWNEDPART), external-application
    /// keys (Custextapp), settlement instructions (Ssi: ID, CUSTSHORTNAME, ISSCURITITY ...) and countries (Country).
    /// </summary>
    public static partial class CustomerServer
    {
        /// <summary>Every counterparty (table Customer).</summary>
        public static ATSFeedMessage SelectCustomer() { return Select(); }

        /// <summary>The counterparties as the client caches them (the same rows).</summary>
        public static ATSFeedMessage Select_Cache() { return Select(); }
        static readonly string[] Keys = { "Shortname" };
        static readonly string[] LinkKeys = { "Customershortnameparent", "Customershortnamechild" };
        public static ATSFeedMessage Select() { return PingoFeed.Rows("Customer", null); }
        /// <summary>The counterparty args[0] (of location args[1] when given); code 3101 when there is none.</summary>
        public static ATSFeedMessage SelectByShortName(string[] args) { return SelectByShortName(PingoFeed.Arg(args, 0)); }
        public static ATSFeedMessage SelectByShortName(string shortName)
        {
            var m = PingoFeed.Run(() => PingoFeed.Message("CUSTOMER", PingoFeed.Store.RowsOf("Customer", PingoFeed.Where("Shortname", shortName ?? ""))));
            return m.IsSuccess && m.Components.Count == 0 ? new ATSFeedMessage("3101", "No counterparty " + shortName) : m;
        }
        /// <summary>Adds the counterparty of args[0] (component CUSTOMER), then its role links (CUSTROLELINK) and external-application keys (CUSTEXTAPP).</summary>
        public static ATSFeedMessage Insert(string[] args)
        {
            string xml = PingoFeed.Arg(args, 0);
            var m = PingoFeed.InsertRecords("Customer", Part(xml, "CUSTOMER"), Keys);
            if (m.IsSuccess) InsertLinks(xml);
            return m;
        }
        /// <summary>The role links (CUSTROLELINK) and external-application keys (CUSTEXTAPP) of a request, into their tables.</summary>
        static void InsertLinks(string xml)
        {
            PingoFeed.InsertRecords("Custrolelink", Part(xml, "CUSTROLELINK"), null);
            PingoFeed.InsertRecords("Custextapp", Part(xml, "CUSTEXTAPP"), null);
        }
        /// <summary>The request's XML with only its components of the given name.</summary>
        static string Part(string xml, string component)
        {
            var all = new ATSFeedMessage();
            all.FromXml(xml);
            var part = new ATSFeedMessage("0000", "OK");
            foreach (var c in all.Components.Where(c => c.Name == component)) part.AddComponent(c);
            return part.ToXML();
        }
        /// <summary>Updates the counterparty of args[0] (location args[1]); its role links and external-application keys become the request's.</summary>
        public static ATSFeedMessage Update(string[] args)
        {
            string xml = PingoFeed.Arg(args, 0), customer = Part(xml, "CUSTOMER");
            var m = PingoFeed.UpdateRecords("Customer", customer, Keys);
            if (m.IsSuccess)
            {
                foreach (var r in PingoFeed.Records(customer))
                {
                    PingoFeed.DeleteWhere("Custrolelink", "Cust", PingoFeed.Text(r, "Shortname"));
                    PingoFeed.DeleteWhere("Custextapp", "Cust", PingoFeed.Text(r, "Shortname"));
                }
                InsertLinks(xml);
            }
            return m;
        }
        /// <summary>Removes the counterparty of args[0] (location args[1]), its role and ownership links.</summary>
        public static ATSFeedMessage Delete(string[] args)
        {
            string customer = Part(PingoFeed.Arg(args, 0), "CUSTOMER");
            var m = PingoFeed.DeleteRecords("Customer", customer, Keys);
            if (m.IsSuccess)
                foreach (var r in PingoFeed.Records(customer))
                {
                    string sn = PingoFeed.Text(r, "Shortname");
                    PingoFeed.DeleteWhere("Custrolelink", "Cust", sn);
                    PingoFeed.DeleteWhere("Customerlink", "Customershortnamechild", sn);
                }
            return m;
        }
        /// <summary>The counterparties of a location's counterparty groups (all when no location).</summary>
        public static ATSFeedMessage SelectCptyGroupCustomer(string location) { return PingoFeed.Rows("Customer", null); }
        public static ATSFeedMessage SelectChildren(string shortName) { return PingoFeed.RowsWhere("Customerlink", "Customershortnameparent", shortName ?? ""); }
        public static ATSFeedMessage SelectParent(string shortName) { return PingoFeed.RowsWhere("Customerlink", "Customershortnamechild", shortName ?? ""); }
        public static ATSFeedMessage InsertChildren(string[] args) { return PingoFeed.InsertRecords("Customerlink", PingoFeed.Arg(args, 0), LinkKeys); }
        public static ATSFeedMessage UpdateChildren(string[] args) { return PingoFeed.UpdateRecords("Customerlink", PingoFeed.Arg(args, 0), LinkKeys); }
        public static ATSFeedMessage DeleteChildren(string[] args) { return PingoFeed.DeleteRecords("Customerlink", PingoFeed.Arg(args, 0), LinkKeys); }
        /// <summary>Every role (table Custrole: SHORTNAME, COMMENTS).</summary>
        public static ATSFeedMessage SelectCustrole() { return PingoFeed.Rows("Custrole", null); }
        /// <summary>The roles of counterparty args[0] (table Custrolelink).</summary>
        public static ATSFeedMessage SelectCustroleByShorName(string[] args) { return PingoFeed.RowsWhere("Custrolelink", "Cust", PingoFeed.Arg(args, 0) ?? ""); }
        public static ATSFeedMessage SelectCustextappByShortname(string[] args) { return PingoFeed.RowsWhere("Custextapp", "Cust", PingoFeed.Arg(args, 0) ?? ""); }
        /// <summary>The choice values of list args[0] (table Adbchoicesvalues by Shortname).</summary>
        public static ATSFeedMessage SelectADBChoicesValuesByChoiceName(string[] args) { return PingoFeed.RowsWhere("Adbchoicesvalues", "Shortname", PingoFeed.Arg(args, 0) ?? ""); }
        public static AtsMsg<List<Country>> SelectCountry(Condition condition)
        {
            var m = new AtsMsg<List<Country>>();
            m.Body = PingoFeed.Store.Select<Country>("Country", condition);
            m.Header = new Header { Code = "0000", Message = "OK" };
            return m;
        }
        /// <summary>The instructions of counterparty args[0]; args[1] "Y" the security ones, "N" the cash ones.</summary>
        public static ATSFeedMessage SelectSsiByShortName(string[] args) { return PingoFeed.RowsWhere("Ssi", "Custshortname", PingoFeed.Arg(args, 0) ?? "", "Isscuritity", PingoFeed.Arg(args, 1)); }
        /// <summary>Adds the instruction of args[0], numbering it (ID) when it has none, at audit version 1; the reply carries the ID in its header and the stored record.</summary>
        public static ATSFeedMessage InsertSsi(string[] args)
        {
            return PingoFeed.Run(() =>
            {
                var records = PingoFeed.Records(PingoFeed.Arg(args, 0));
                foreach (var r in records)
                {
                    if (string.IsNullOrEmpty(PingoFeed.Text(r, "Id")))
                        r["id"] = (PingoFeed.Store.RowsOf("Ssi", null).Select(x => PingoFeed.Number(x, "Id")).DefaultIfEmpty(0).Max() + 1).ToString();
                    r["auditversion"] = "1";
                    PingoFeed.Store.InsertRow("Ssi", r);
                }
                var m = PingoFeed.Message("Ssi", records);
                if (records.Count > 0) m.SetHeaderField("ID", PingoFeed.Text(records[records.Count - 1], "Id"));
                return m;
            });
        }
        /// <summary>Changes the instruction of args[0] (by ID), raising its audit version; the reply carries the record with its new version.</summary>
        public static ATSFeedMessage UpdateSsi(string[] args)
        {
            string xml = PingoFeed.Arg(args, 0);
            var stored = PingoFeed.Records(xml).Select(r => PingoFeed.Store.RowsOf("Ssi", PingoFeed.Where("Id", PingoFeed.Text(r, "Id"))).FirstOrDefault()).FirstOrDefault();
            return PingoFeed.UpdateRecords("Ssi", xml, new[] { "Id" }, "Auditversion", stored == null ? null : (PingoFeed.Number(stored, "Auditversion") + 1).ToString());
        }
        public static ATSFeedMessage DeleteSsi(string[] args) { return PingoFeed.DeleteRecords("Ssi", PingoFeed.Arg(args, 0), new[] { "Id" }); }
    }

    public static partial class DealTypeServer
    {
        /// <summary>All deal type rows.</summary>
        public static ATSFeedMessage Select() { return PingoFeed.Rows("Dealtype", null); }
    }

    public static partial class DealSubTypeServer
    {
        /// <summary>The sub-type rows of the deal type given as the first argument.</summary>
        public static ATSFeedMessage SelectByDealType(string[] args) { return PingoFeed.RowsWhere("Dealsubtype", "Dealtype", PingoFeed.Arg(args, 0) ?? ""); }
    }
}

namespace Ats.Pingo.DataManager.StaticData.Folder
{
    public static partial class FolderServer
    {
        /// <summary>Every folder (table Folder).</summary>
        public static ATSFeedMessage Select() { return PingoFeed.Rows("Folder", null); }
        public static ATSFeedMessage SelectByShortName(string[] args) { return PingoFeed.RowsWhere("Folder", "Shortname", PingoFeed.Arg(args, 0) ?? ""); }
        /// <summary>The folders of a location (all when empty).</summary>
        public static ATSFeedMessage SelectNoFilter(string location) { return PingoFeed.RowsWhere("Folder", "Location", location); }
    }
}

namespace Ats.Pingo.DataManager.StaticData.ADBTables
{
    /// <summary>The ADB tables (table Adbtables: ADBTABLESNAME, ADBTABLESDISPLAYNAME, ADBTABLESTYPE "S" static / "D" dynamic).</summary>
    public static partial class ADBTableServer
    {
        public static ATSFeedMessage SelectByType(string[] args) { return PingoFeed.RowsWhere("Adbtables", "Adbtablestype", PingoFeed.Arg(args, 0) ?? ""); }
    }
}

namespace Ats.Pingo.DataManager.StaticData.Currency
{
    public static partial class CurrencyServer
    {
        /// <summary>All currency rows.</summary>
        public static ATSFeedMessage Select() { return PingoFeed.Rows("Currency", null); }
    }
}
