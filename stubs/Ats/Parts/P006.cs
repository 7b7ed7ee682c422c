// Stand-in for the store work the utilities plug-in's (006) XML servers share: rows by key, request records stored, changed and removed
using System;
using System.Collections.Generic;
using System.Linq;
using Ats.Message;
using Ats.Server;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.Pingo
{
    public static partial class PingoFeed
    {
        /// <summary>A condition on field = value for each pair given whose value is not empty.</summary>
        public static Condition Where(params string[] fieldValues)
        {
            var c = new Condition();
            for (int i = 0; i + 1 < fieldValues.Length; i += 2)
                if (!string.IsNullOrEmpty(fieldValues[i + 1])) c.AndCondition(fieldValues[i], fieldValues[i + 1]);
            return c;
        }

        /// <summary>The rows of the table with field = value for each pair whose value is not empty.</summary>
        public static ATSFeedMessage RowsWhere(string table, params string[] fieldValues)
        {
            return Rows(table, Where(fieldValues));
        }

        /// <summary>Argument i of a request, or null.</summary>
        public static string Arg(string[] args, int i) { return args != null && args.Length > i ? args[i] : null; }

        /// <summary>Adds each record of the XML to the table (with the extra field values given); fails when a row with the same key fields exists.</summary>
        public static ATSFeedMessage InsertRecords(string table, string xml, string[] keys, params string[] extra)
        {
            return Run(() =>
            {
                var records = Records(xml);
                foreach (var r in records)
                {
                    for (int i = 0; i + 1 < extra.Length; i += 2) if (!string.IsNullOrEmpty(extra[i + 1])) r[Store.Key(extra[i])] = extra[i + 1];
                    if (keys != null && keys.Length > 0 && Store.RowsOf(table, KeyOf(r, keys)).Count > 0)
                        return Fail(table + " " + string.Join("/", keys.Select(k => Text(r, k))) + " exists");
                    Store.InsertRow(table, r);
                }
                return Message(table, records);
            });
        }

        /// <summary>Sets the fields of each record on the row with the same key fields; fails when there is none.</summary>
        public static ATSFeedMessage UpdateRecords(string table, string xml, string[] keys, params string[] extra)
        {
            return Run(() =>
            {
                var records = Records(xml);
                foreach (var r in records)
                {
                    for (int i = 0; i + 1 < extra.Length; i += 2) if (!string.IsNullOrEmpty(extra[i + 1])) r[Store.Key(extra[i])] = extra[i + 1];
                    if (Store.UpdateRows(table, r, KeyOf(r, keys)) == 0)
                        return Fail("No " + table + " " + string.Join("/", keys.Select(k => Text(r, k))));
                }
                return Message(table, records);
            });
        }

        /// <summary>Removes the rows with the key fields of each record of the XML.</summary>
        public static ATSFeedMessage DeleteRecords(string table, string xml, string[] keys, params string[] extra)
        {
            return Run(() =>
            {
                var records = Records(xml);
                foreach (var r in records)
                {
                    for (int i = 0; i + 1 < extra.Length; i += 2) if (!string.IsNullOrEmpty(extra[i + 1])) r[Store.Key(extra[i])] = extra[i + 1];
                    Store.Delete(table, KeyOf(r, keys), null);
                }
                return Message(table, records);
            });
        }

        /// <summary>Removes the rows with field = value for each pair whose value is not empty (at least one).</summary>
        public static ATSFeedMessage DeleteWhere(string table, params string[] fieldValues)
        {
            return Run(() =>
            {
                var c = Where(fieldValues);
                if (c.ConditionInfos.Count == 0) return Fail("No key given");
                Store.Delete(table, c, null);
                return new ATSFeedMessage("0000", "OK");
            });
        }

        static Condition KeyOf(Dictionary<string, object> r, string[] keys)
        {
            var c = new Condition();
            foreach (var k in keys) c.AndCondition(k, Text(r, k));
            return c;
        }
    }
}

namespace Ats.Pingo.BaseServer
{
    /// <summary>A reply of the older XML servers: header Code and the Body node.</summary>
    public partial class XmlMessage
    {
        public string Code { get; set; }
        public string Comment { get; set; }
        public System.Xml.XmlNode Body { get; set; }
    }
}

namespace Ats.Pingo.DataManager.StaticData.Folder
{
    public static partial class FolderServer
    {
        public static ATSFeedMessage SelectByShortName(string[] args) { return PingoFeed.RowsWhere("Folder", "Shortname", PingoFeed.Arg(args, 0) ?? ""); }
        /// <summary>The folders of a location (all when empty).</summary>
        public static ATSFeedMessage SelectNoFilter(string location) { return PingoFeed.RowsWhere("Folder", "Location", location); }
    }
}

namespace Ats.Pingo.DataManager.StaticData.Customer
{
    using System.Collections.Generic;
    using Ats.Foundation.Message;
    using Ats.Model.DataManager.StaticData;

    /// <summary>
    /// Counterparties (table Customer, by SHORTNAME), their roles (Custrolelink: CUST, CUSTROLE; role names in Custrole),
    /// ownership links (Customerlink: CUSTOMERSHORTNAMEPARENT, CUSTOMERSHORTNAMECHILD, OWNEDPART), external-application
    /// keys (Custextapp), settlement instructions (Ssi: ID, CUSTSHORTNAME, ISSCURITITY ...) and countries (Country).
    /// </summary>
    public static partial class CustomerServer
    {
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
}

namespace Ats.DAL.Interface.XW
{
    public partial interface IHrEmailConfigDALServer : IDALServer<Ats.Model.XW.HrEmailConfig> { }
    public partial interface IHrEmailPersionDALServer : IDALServer<Ats.Model.XW.HrEmailPersion> { }
    public partial interface IHrTemplateinfoDALServer : IDALServer<Ats.Model.XW.HrTemplateinfo> { }
}

namespace Ats.Server
{
    public partial class HrEmailConfigDALServer : DALServer<Ats.Model.XW.HrEmailConfig>, Ats.DAL.Interface.XW.IHrEmailConfigDALServer { }
    public partial class HrEmailPersionDALServer : DALServer<Ats.Model.XW.HrEmailPersion>, Ats.DAL.Interface.XW.IHrEmailPersionDALServer { }
    public partial class HrTemplateinfoDALServer : DALServer<Ats.Model.XW.HrTemplateinfo>, Ats.DAL.Interface.XW.IHrTemplateinfoDALServer { }
}

namespace Ats.Model.XW
{
    /// <summary>A mail to send: server, sender, recipients (comma separated), subject and body.</summary>
    public partial class MailSenderInfo
    {
        public string MailServerHost { get; set; }
        public int MailServerPort { get; set; }
        public string FromAddress { get; set; }
        public string ToAddress { get; set; }
        public string Subject { get; set; }
        public string Content { get; set; }
    }
}

namespace Ats.Pingo.Utilites.UserManagement
{
    /// <summary>The platform's modules (table Modules: ID, TYPE, GROUP_SHORTNAME, VIEWNAME, VIEWNAMECN ...).</summary>
    public static partial class ModulesServer
    {
        public static ATSFeedMessage Select() { return PingoFeed.Rows("Modules", null); }
    }
}

namespace Ats.Model.XW
{
    /// <summary>A counterparty's role link as the XW services carry it.</summary>
    public partial class Custrolelink
    {
        public string Cust { get; set; }
        public string Custrole { get; set; }
        public string Location { get; set; }
    }
}

namespace Ats.DAL.WebService.XW
{
    using System.Collections.Generic;
    using Ats.Foundation.Message;
    using Ats.Model.XW;
    using Ats.Pingo;
    using Ats.Server;
    using System.Linq;

    /// <summary>
    /// Stand-in for the small/micro-enterprise customer relationship service: customer groups (table Atsgroup),
    /// customers (Customer), role links (Custrolelink) and extensions (HrCustomerExtend), all by Shortname (links by Cust).
    /// </summary>
    public static partial class HrCustomerRelationshipDALServer
    {
        static AtsMsg<T> Ok<T>(T body) { return new AtsMsg<T> { Header = new Header("0000", "OK"), Body = body }; }
        static AtsMsg<T> Fail<T>(string m) { return new AtsMsg<T> { Header = new Header("9999", m) }; }

        /// <summary>The customers holding role args[0] (table Custrolelink).</summary>
        public static AtsMsg<List<Customer>> selectBelongManage(string[] args)
        {
            var names = new HashSet<string>(Store.Instance.RowsOf("Custrolelink", PingoFeed.Where("Custrole", PingoFeed.Arg(args, 0) ?? "")).Select(r => PingoFeed.Text(r, "Cust")));
            return Ok(Store.Instance.Select<Customer>("Customer", null).Where(c => names.Contains(c.Shortname)).ToList());
        }

        static void Each<T>(List<T> list, System.Action<string, T, Condition> act, string table, string key) where T : new()
        {
            if (list == null) return;
            foreach (var po in list)
            {
                var p = Store.Prop(typeof(T), key);
                act(table, po, new Condition().AndCondition(key, p == null ? null : p.GetValue(po, null)));
            }
        }

        static AtsMsg<HrCustomerRelationship> Apply(List<Atsgroup> groups, List<Customer> customers, List<Custrolelink> links, List<HrCustomerExtend> extends, int what)
        {
            try
            {
                var s = Store.Instance;
                if (what == 0 && customers != null)
                    foreach (var c in customers.Where(c => string.IsNullOrEmpty(c.AuditId))) c.AuditId = System.Guid.NewGuid().ToString("N");
                Each(groups, (t, po, c) => Do(s, t, po, c, what), "Atsgroup", "Shortname");
                Each(customers, (t, po, c) => Do(s, t, po, c, what), "Customer", "Shortname");
                Each(extends, (t, po, c) => Do(s, t, po, c, what), "HrCustomerExtend", "Shortname");
                Each(links, (t, po, c) => { c.AndCondition("Custrole", po.Custrole); Do(s, t, po, c, what); }, "Custrolelink", "Cust");
                return Ok(new HrCustomerRelationship());
            }
            catch (System.Exception ex) { return Fail<HrCustomerRelationship>(ex.Message); }
        }

        static void Do<T>(Store s, string table, T po, Condition c, int what) where T : new()
        {
            if (what == 0) s.Insert(table, po);
            else if (what == 1) { if (s.Update(table, po, c) == 0) s.Insert(table, po); }
            else s.Delete(table, c, typeof(T));
        }

        public static AtsMsg<HrCustomerRelationship> demergeInsert(List<Atsgroup> g, List<Customer> c, List<Custrolelink> l, List<HrCustomerExtend> e) { return Apply(g, c, l, e, 0); }
        public static AtsMsg<HrCustomerRelationship> demergeUpdate(List<Atsgroup> g, List<Customer> c, List<Custrolelink> l, List<HrCustomerExtend> e) { return Apply(g, c, l, e, 1); }
        public static AtsMsg<HrCustomerRelationship> demergeDelete(List<Atsgroup> g, List<Customer> c, List<Custrolelink> l, List<HrCustomerExtend> e) { return Apply(g, c, l, e, 2); }

        /// <summary>Stores the customer's group (its new Parentshortname) and the customer (its new Branchname) as given.</summary>
        public static AtsMsg<HrCustomerRelationship> changeManage(Atsgroup group, Customer customer)
        {
            if (group == null || customer == null) return Fail<HrCustomerRelationship>("No group or customer given");
            return Apply(new List<Atsgroup> { group }, new List<Customer> { customer }, null, null, 1);
        }
    }

    /// <summary>Stand-in for the customer extension service: the members of a customer group with their names and roles.</summary>
    public static partial class HrCustomerExtendDALServer
    {
        /// <summary>
        /// The companies of customer args[0] at location args[1] (HrCustomerExtend rows whose ParentShortname is the customer), with
        /// their group, Customer, role and extension fields, and Bname the name of the branch their group belongs to.
        /// </summary>
        public static AtsMsg<List<CustPlus>> selectCustPlus(string[] args)
        {
            var s = Store.Instance;
            var list = new List<CustPlus>();
            foreach (var e in s.RowsOf("HrCustomerExtend", PingoFeed.Where("ParentShortname", PingoFeed.Arg(args, 0) ?? "")))
            {
                string sn = PingoFeed.Text(e, "Shortname");
                var row = new Dictionary<string, object>();
                foreach (var t in new[] { "Atsgroup", "Customer" })
                    foreach (var kv in s.RowsOf(t, PingoFeed.Where("Shortname", sn, "Location", PingoFeed.Arg(args, 1))).SelectMany(r => r)) row[kv.Key] = kv.Value;
                if (!row.ContainsKey("location")) continue;
                var branch = s.RowsOf("Customer", PingoFeed.Where("Shortname", PingoFeed.Text(row, "Parentshortname"))).FirstOrDefault();
                if (branch != null) row["bname"] = PingoFeed.Text(branch, "Name");
                foreach (var kv in e) row[kv.Key] = kv.Value;
                var link = s.RowsOf("Custrolelink", PingoFeed.Where("Cust", sn)).FirstOrDefault();
                if (link != null) row["custrole"] = PingoFeed.Text(link, "Custrole");
                var po = new CustPlus();
                foreach (var p in Store.Props(typeof(CustPlus)))
                    if (row.TryGetValue(Store.Key(p.Name), out object v) && p.CanWrite) p.SetValue(po, Store.ConvertTo(v, p.PropertyType), null);
                list.Add(po);
            }
            return new AtsMsg<List<CustPlus>> { Header = new Header("0000", "OK"), Body = list };
        }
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

namespace Ats.Pingo.Utilites.UserManagement
{
    public static partial class LocationServer
    {
        /// <summary>Every location (table Location).</summary>
        public static ATSFeedMessage Select() { return PingoFeed.Rows("Location", null); }
    }

    /// <summary>The external applications of a location (table Locationextapp: LOCATIONSHORTNAME, EXTAPP, INFO, KEY).</summary>
    public static partial class LocationExtAppServer
    {
        public static ATSFeedMessage SelectLocationExtAppByShortName(string[] args) { return PingoFeed.RowsWhere("Locationextapp", "Locationshortname", PingoFeed.Arg(args, 0) ?? ""); }
        /// <summary>Replaces the entries of location args[0] by the records of args[1].</summary>
        public static ATSFeedMessage Update(string[] args)
        {
            return PingoFeed.Run(() =>
            {
                string location = PingoFeed.Arg(args, 0);
                var records = PingoFeed.Records(PingoFeed.Arg(args, 1));
                if (string.IsNullOrEmpty(location)) return PingoFeed.Fail("No location given");
                PingoFeed.Store.Delete("Locationextapp", PingoFeed.Where("Locationshortname", location), null);
                foreach (var r in records) { r[Store.Key("Locationshortname")] = location; PingoFeed.Store.InsertRow("Locationextapp", r); }
                return PingoFeed.Message("Locationextapp", records);
            });
        }
    }
}

namespace Ats.Model.DataManager.StaticData
{
    public partial class Folder
    {
        /// <summary>The short name as BranchJudge spells it.</summary>
        public string ShortName { get { return Shortname; } set { Shortname = value; } }
    }
}

namespace Ats.Pingo.Common
{
    using System.Globalization;

    /// <summary>The choice lists (table Adbchoicesvalues by SHORTNAME: INTERNALVALUE, ITEMDISPLAYNAME, SWITCHVALUE, CHOICEORDER).</summary>
    public static partial class ADBChoicesServer
    {
        public static ATSFeedMessage Select(string choiceName) { return PingoFeed.RowsWhere("Adbchoicesvalues", "Shortname", choiceName ?? ""); }
    }

    public static partial class CommonServer
    {
        /// <summary>AdvanceDate with spot at spotDays business days: SPOT (or empty) is spotDays business days after the start date, other tenors as AdvanceDate.</summary>
        public static DateTime AdvanceDateSimple(string pair, int date, string tenor, int spotDays)
        {
            string t = (tenor ?? "").Trim().ToUpperInvariant();
            if (t == "" || t == "SP" || t == "SPOT") return AdvanceDate(pair, date, spotDays.ToString(CultureInfo.InvariantCulture) + "D");
            return AdvanceDate(pair, date, tenor);
        }
    }
}

namespace Ats.Pingo.DealManager.DealCapture
{
    using Ats.Model.DataManager.StaticData;

    /// <summary>The deal purposes (table Dealpurpose).</summary>
    public static partial class DealPurposeServer
    {
        public static List<Dealpurpose> SelectDealpurpose() { return PingoFeed.Store.Select<Dealpurpose>("Dealpurpose", null); }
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

namespace Ats.Pingo.DataManager.StaticData.Customer
{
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

namespace Ats.Pingo.DealManager.DealCapture
{
    /// <summary>Batch import of deals from a spreadsheet: insert adds each record of the XML to the deal table; trial reads the records without storing them.</summary>
    public static partial class ImportHandlerService
    {
        public static ATSFeedMessage BatchInsert_Spot(string[] args) { return Commented(PingoFeed.InsertRecords("Spotdeals", PingoFeed.Arg(args, 0), null)); }
        public static ATSFeedMessage BatchInsert_Forward(string[] args) { return Commented(PingoFeed.InsertRecords("Forwarddeals", PingoFeed.Arg(args, 0), null)); }
        public static ATSFeedMessage BatchInsert_Swap(string[] args) { return Commented(PingoFeed.InsertRecords("Fxswapdeals", PingoFeed.Arg(args, 0), null)); }

        /// <summary>A failed insert names its cause in the header's Comment, which the import handlers show.</summary>
        private static ATSFeedMessage Commented(ATSFeedMessage m)
        {
            if (!m.IsSuccess) m.SetHeaderField("Comment", m.GetHeaderField("Message").GetFieldValue());
            return m;
        }
        public static ATSFeedMessage BatchTrial_Spot(string[] args) { return Trial("Spotdeals", args); }
        public static ATSFeedMessage BatchTrial_Forward(string[] args) { return Trial("Forwarddeals", args); }
        public static ATSFeedMessage BatchTrial_Swap(string[] args) { return Trial("Fxswapdeals", args); }

        private static ATSFeedMessage Trial(string table, string[] args)
        {
            return PingoFeed.Run(() => PingoFeed.Message(table, PingoFeed.Records(PingoFeed.Arg(args, 0))));
        }
    }
}
