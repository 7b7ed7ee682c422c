// Stand-in for the Ats organisation XML servers: groups (table Atsgroup), their filter sets and parameters, role/folder/counterparty groups and their members, products, locations, roles, the permission-filter reload, the common server (trade date, value dates, holidays, local currency), choice lists
using System.Collections.Generic;
using System.Linq;
using Ats.Foundation.Message;
using Ats.Message;
using Ats.Server;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.Pingo.Utilites.Organization
{
    /// <summary>
    /// Groups (table Atsgroup: SHORTNAME, NAME, GROUPTYPE, PARENTSHORTNAME, ACTIVE, LOCATION), their filter sets
    /// (AtsGroupFiltersSet / AtsUserFiltersSet rows by LOCATION and ATSGROUPSHORTNAME / ATSUSERSHORTNAME), the role,
    /// folder and counterparty groups (tables Rolegroup, Foldergroup, Cptygroup: SHORTNAME, NAME, LOCATION) and their
    /// members (tables Rolegrouprole, Foldergroupfolder, Cptygroupatsgroup: SHORTNAME, GROUPSHORTNAME, LOCATION).
    /// </summary>
    public static partial class ATSGroupServer
    {
        static readonly string[] Keys = { "Shortname", "Location" };
        static readonly string[] ItemKeys = { "Shortname", "Groupshortname", "Location" };

        public static ATSFeedMessage GetAllGroupByLocation() { return PingoFeed.Rows("Atsgroup", null); }
        public static ATSFeedMessage GetAtsGroupInfoByShortName(string shortName, string location) { return PingoFeed.RowsWhere("Atsgroup", "Shortname", shortName ?? "", "Location", location); }
        public static ATSFeedMessage AddGroup(string xml) { return PingoFeed.InsertRecords("Atsgroup", xml, Keys); }
        public static ATSFeedMessage UpdateGroup(string xml) { return PingoFeed.UpdateRecords("Atsgroup", xml, Keys); }
        public static ATSFeedMessage DeleteGroup(string xml) { return PingoFeed.DeleteRecords("Atsgroup", xml, Keys); }

        /// <summary>Updates the B group of groupXml and stores the member of memberXml (table YmMember by ACCOUNT and LOCATION).</summary>
        public static ATSFeedMessage UpdateBGroup(string groupXml, string memberXml)
        {
            var m = UpdateGroup(groupXml);
            if (!m.IsSuccess || string.IsNullOrEmpty(memberXml)) return m;
            var keys = new[] { "Account", "Location" };
            var y = PingoFeed.UpdateRecords("YmMember", memberXml, keys);
            return y.IsSuccess ? m : PingoFeed.InsertRecords("YmMember", memberXml, keys);
        }

        /// <summary>Moves group para[0] of location para[1] under the group para[2].</summary>
        public static AtsMsg<List<string>> MoveGroup(List<string> para)
        {
            string group = para != null && para.Count > 0 ? para[0] : null, location = para != null && para.Count > 1 ? para[1] : null, parent = para != null && para.Count > 2 ? para[2] : null;
            if (string.IsNullOrEmpty(group)) return new AtsMsg<List<string>>("9999", "No group given", para);
            int n = PingoFeed.Store.UpdateRows("Atsgroup", new Dictionary<string, object> { { "Parentshortname", parent } }, PingoFeed.Where("Shortname", group, "Location", location));
            return n == 0 ? new AtsMsg<List<string>>("9999", "No group " + group, para) : new AtsMsg<List<string>>("0000", "OK", para);
        }

        public static ATSFeedMessage GetGroupFilter(string location, string group) { return PingoFeed.RowsWhere("AtsGroupFiltersSet", "Location", location, "AtsgroupShortname", group ?? ""); }
        public static ATSFeedMessage GetUserFilter(string location, string user) { return PingoFeed.RowsWhere("AtsUserFiltersSet", "Location", location, "AtsuserShortname", user ?? ""); }
        public static ATSFeedMessage DeleteAtsGroupFilterSets(string location, string group) { return Replace("AtsGroupFiltersSet", "AtsgroupShortname", location, group, null); }
        public static ATSFeedMessage DeleteAtsUserFilterSets(string location, string user) { return Replace("AtsUserFiltersSet", "AtsuserShortname", location, user, null); }
        /// <summary>Replaces the filter sets of the group by the records of xml (none when empty).</summary>
        public static ATSFeedMessage UpdateAtsGroupFilterSets(string location, string group, string xml) { return Replace("AtsGroupFiltersSet", "AtsgroupShortname", location, group, xml); }
        public static ATSFeedMessage UpdateAtsUserFilterSets(string location, string user, string xml) { return Replace("AtsUserFiltersSet", "AtsuserShortname", location, user, xml); }

        static ATSFeedMessage Replace(string table, string owner, string location, string name, string xml)
        {
            return PingoFeed.Run(() =>
            {
                if (string.IsNullOrEmpty(name)) return PingoFeed.Fail("No " + owner + " given");
                PingoFeed.Store.Delete(table, PingoFeed.Where("Location", location, owner, name), null);
                var records = PingoFeed.Records(xml);
                foreach (var r in records) { r[Store.Key("Location")] = location; r[Store.Key(owner)] = name; PingoFeed.Store.InsertRow(table, r); }
                return PingoFeed.Message(table, records);
            });
        }

        public static ATSFeedMessage getAllRoleGroupByLocation(string location) { return PingoFeed.RowsWhere("Rolegroup", "Location", location); }
        public static ATSFeedMessage getAllFolderGroupByLocation(string location) { return PingoFeed.RowsWhere("Foldergroup", "Location", location); }
        public static ATSFeedMessage getAllCPTYGroupByLocation(string location) { return PingoFeed.RowsWhere("Cptygroup", "Location", location); }
        public static ATSFeedMessage AddRoleGroup(string xml) { return PingoFeed.InsertRecords("Rolegroup", xml, Keys); }
        public static ATSFeedMessage AddFolderGroup(string xml) { return PingoFeed.InsertRecords("Foldergroup", xml, Keys); }
        public static ATSFeedMessage AddCPTYGroup(string xml) { return PingoFeed.InsertRecords("Cptygroup", xml, Keys); }
        public static ATSFeedMessage DeleteRoleGroup(string xml) { return PingoFeed.DeleteRecords("Rolegroup", xml, Keys); }
        public static ATSFeedMessage DeleteFolderGroup(string xml) { return PingoFeed.DeleteRecords("Foldergroup", xml, Keys); }
        public static ATSFeedMessage DeleteCPTYGroup(string xml) { return PingoFeed.DeleteRecords("Cptygroup", xml, Keys); }

        public static ATSFeedMessage getAllRoleGroupRoleByLocationAndRoleGroup(string location, string group) { return PingoFeed.RowsWhere("Rolegrouprole", "Location", location, "Groupshortname", group ?? ""); }
        public static ATSFeedMessage getAllFolderGroupFolderByLocationAndFolderGroup(string location, string group) { return PingoFeed.RowsWhere("Foldergroupfolder", "Location", location, "Groupshortname", group ?? ""); }
        public static ATSFeedMessage getAllCPTYGroupCPTYByLocationAndCPTYGroup(string location, string group) { return PingoFeed.RowsWhere("Cptygroupatsgroup", "Location", location, "Groupshortname", group ?? ""); }
        public static ATSFeedMessage AddRoleGroupItem(string xml) { return PingoFeed.InsertRecords("Rolegrouprole", xml, ItemKeys); }
        public static ATSFeedMessage AddFolderGroupItem(string xml) { return PingoFeed.InsertRecords("Foldergroupfolder", xml, ItemKeys); }
        public static ATSFeedMessage AddCPTYGroupItem(string xml) { return PingoFeed.InsertRecords("Cptygroupatsgroup", xml, ItemKeys); }
        /// <summary>Removes member item of the group (every member when item is empty).</summary>
        public static ATSFeedMessage DeleteRoleGroupItem(string item, string group, string location) { return DeleteItem("Rolegrouprole", item, group, location); }
        public static ATSFeedMessage DeleteFolderGroupItem(string item, string group, string location) { return DeleteItem("Foldergroupfolder", item, group, location); }
        public static ATSFeedMessage DeleteCPTYGroupItem(string item, string group, string location) { return DeleteItem("Cptygroupatsgroup", item, group, location); }

        static ATSFeedMessage DeleteItem(string table, string item, string group, string location)
        {
            if (string.IsNullOrEmpty(group)) return PingoFeed.Fail("No group given");
            return PingoFeed.DeleteWhere(table, "Shortname", item, "Groupshortname", group, "Location", location);
        }
    }

    /// <summary>The parameters of a group (table AtsgroupParameters: ATSGROUPSHORTNAME, LOCATION, PARAMETERSKEY, PARAMETERSVALUE, PARAMETERSCOMMON).</summary>
    public static partial class AtsgroupParametersServer
    {
        static readonly string[] Keys = { "AtsgroupShortname", "Location", "Parameterskey" };

        public static ATSFeedMessage Select(string group, string location) { return PingoFeed.RowsWhere("AtsgroupParameters", "AtsgroupShortname", group ?? "", "Location", location); }

        /// <summary>Stores each record of the XML (a Body of records): changed when its group, location and key exist, else added.</summary>
        public static ATSFeedMessage Update(string xml)
        {
            return PingoFeed.Run(() =>
            {
                var records = PingoFeed.Records(xml);
                foreach (var r in records)
                {
                    var key = PingoFeed.Where(Keys.SelectMany(k => new[] { k, PingoFeed.Text(r, k) }).ToArray());
                    if (PingoFeed.Store.UpdateRows("AtsgroupParameters", r, key) == 0) PingoFeed.Store.InsertRow("AtsgroupParameters", r);
                }
                return PingoFeed.Message("AtsgroupParameters", records);
            });
        }

        public static ATSFeedMessage Delete(string group, string location)
        {
            if (string.IsNullOrEmpty(group)) return PingoFeed.Fail("No group given");
            return PingoFeed.DeleteWhere("AtsgroupParameters", "AtsgroupShortname", group, "Location", location);
        }
    }
}

namespace Ats.Pingo.DataManager.StaticData.Product
{
    /// <summary>The products (table Product: SHORTNAME, NAME).</summary>
    public static partial class ProductServer
    {
        public static ATSFeedMessage Select() { return PingoFeed.Rows("Product", null); }
        public static ATSFeedMessage SelectByShortName(string[] args) { return PingoFeed.RowsWhere("Product", "Shortname", PingoFeed.Arg(args, 0) ?? ""); }
    }
}

namespace Ats.Pingo.Utilites.UserManagement
{
    public static partial class LocationServer
    {
        static readonly string[] LocationKeys = { "Shortname" };
        /// <summary>Adds the location of args[0] (record XML).</summary>
        public static ATSFeedMessage Insert(string[] args) { return PingoFeed.InsertRecords("Location", PingoFeed.Arg(args, 0), LocationKeys); }
        public static ATSFeedMessage Update(string[] args) { return PingoFeed.UpdateRecords("Location", PingoFeed.Arg(args, 0), LocationKeys); }
        /// <summary>Removes the location of short name args[0].</summary>
        public static ATSFeedMessage Delete(string[] args) { return PingoFeed.DeleteWhere("Location", "Shortname", PingoFeed.Arg(args, 0)); }
        /// <summary>The locations whose short name is the first argument.</summary>
        public static ATSFeedMessage SelectByShortName(string[] args)
        {
            return PingoFeed.Rows("Location", new Condition().AndCondition("Shortname", args != null && args.Length > 0 ? args[0] : null));
        }

        /// <summary>Every location (table Location).</summary>
        public static ATSFeedMessage Select() { return PingoFeed.Rows("Location", null); }
    }

    /// <summary>Roles (table Role: SHORTNAME, NAME, TYPE, LOCATION).</summary>
    public static partial class RoleServer
    {
        /// <summary>Every role of the location (all when empty).</summary>
        public static ATSFeedMessage SelectNoFilter(string location) { return PingoFeed.RowsWhere("Role", "Location", location); }
    }

    /// <summary>The roles of users (table Userrole: ATSUSERSHORTNAME, ROLESHORTNAME, LOCATION).</summary>
    public static partial class UserRoleServer
    {
        /// <summary>The role links of user args[0] at location args[1].</summary>
        public static ATSFeedMessage SelectByUserShortName(string[] args) { return PingoFeed.RowsWhere("Userrole", "Atsusershortname", PingoFeed.Arg(args, 0) ?? "", "Location", PingoFeed.Arg(args, 1)); }
    }
}

namespace Ats.Pingo.Common
{
    using System;
    using System.Globalization;
    using Ats.Model.DataManager.StaticData;

    public static partial class CommonServer
    {
        /// <summary>The permission filters as they now stand (the group and user filter sets), as the XML of a feed message.</summary>
        public static string ReLoadFiltersInstance()
        {
            var m = new ATSFeedMessage("0000", "OK");
            foreach (var t in new[] { "AtsGroupFiltersSet", "AtsUserFiltersSet" })
                foreach (var r in PingoFeed.Store.RowsOf(t, null)) m.AddComponent(PingoFeed.Component(t, r));
            return m.ToXML();
        }

        /// <summary>The server's trade date (YmSystemStatus.TradeDate) as yyyy-MM-dd; today while no status row is stored.</summary>
        public static string GetTradeDate()
        {
            var row = PingoFeed.Store.RowsOf("YmSystemStatus", null).FirstOrDefault();
            DateTime d;
            if (row == null || !DateTime.TryParseExact(PingoFeed.Text(row, "TradeDate"), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                d = DateTime.Today;
            return d.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Value date of a tenor of the pair from a yyyyMMdd date: TOD, ON/TOM, SPOT (two business days), nD business days,
        /// nW/nM/nY added to spot and rolled to the next business day. Business days skip weekends and the enabled
        /// YmCalender holidays of the pair (blank or "All" symbol; MMdd holidays when IsEveryyear is "Y").
        /// </summary>
        public static DateTime AdvanceDate(string pair, int date, string tenor)
        {
            var holidays = PingoFeed.Store.RowsOf("YmCalender", null)
                .Where(h => PingoFeed.Text(h, "Enable") != "N")
                .Where(h => { var s = PingoFeed.Text(h, "Symbol"); return string.IsNullOrEmpty(s) || s == "All" || s == pair; })
                .Select(h => PingoFeed.Text(h, "IsEveryyear") == "Y" ? "*" + PingoFeed.Text(h, "Holiday") : PingoFeed.Text(h, "Holiday")).ToList();
            Func<DateTime, bool> business = d => d.DayOfWeek != DayOfWeek.Saturday && d.DayOfWeek != DayOfWeek.Sunday
                && !holidays.Contains(d.ToString("yyyyMMdd")) && !holidays.Contains("*" + d.ToString("MMdd"));
            Func<DateTime, DateTime> roll = d => { while (!business(d)) d = d.AddDays(1); return d; };
            Func<DateTime, int, DateTime> add = (d, n) => { for (int i = 0; i < n; i++) { d = d.AddDays(1); d = roll(d); } return d; };
            DateTime start = DateTime.ParseExact(date.ToString(CultureInfo.InvariantCulture), "yyyyMMdd", CultureInfo.InvariantCulture);
            DateTime spot = add(start, 2);
            string t = (tenor ?? "").Trim().ToUpperInvariant();
            switch (t)
            {
                case "TOD": case "TODAY": return roll(start);
                case "ON": case "TOM": return add(start, 1);
                case "": case "SP": case "SPOT": case "TN": return spot;
                case "SN": return add(spot, 1);
                case "SW": t = "1W"; break;
            }
            int n;
            if (t.Length < 2 || !int.TryParse(t.Substring(0, t.Length - 1), out n)) return spot;
            switch (t[t.Length - 1])
            {
                case 'D': return add(start, n);
                case 'W': return roll(spot.AddDays(7 * n));
                case 'M': return roll(spot.AddMonths(n));
                case 'Y': return roll(spot.AddYears(n));
            }
            return spot;
        }

        /// <summary>
        /// True when the date (yyyyMMdd) falls on a Saturday or Sunday or is an enabled YmCalender holiday
        /// whose Symbol is the pair, blank or "All" (Holiday yyyyMMdd, or MMdd with IsEveryyear "Y").
        /// </summary>
        public static bool IsHoliday(string pair, int date)
        {
            DateTime d = DateTime.ParseExact(date.ToString(CultureInfo.InvariantCulture), "yyyyMMdd", CultureInfo.InvariantCulture);
            if (d.DayOfWeek == DayOfWeek.Saturday || d.DayOfWeek == DayOfWeek.Sunday) return true;
            string p = (pair ?? "").Replace(".", "/");
            string ymd = d.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            return Store.Instance.Select<YmCalender>("YmCalender", null).Any(h =>
                h.Enable != "N" && !string.IsNullOrEmpty(h.Holiday)
                && (string.IsNullOrEmpty(h.Symbol) || string.Equals(h.Symbol, "All", StringComparison.OrdinalIgnoreCase) || string.Equals(h.Symbol, p, StringComparison.OrdinalIgnoreCase))
                && (h.Holiday == ymd || (h.IsEveryyear == "Y" && h.Holiday.Length == 4 && h.Holiday == ymd.Substring(4))));
        }

        /// <summary>The same check for a date given as text (yyyyMMdd, yyyy/MM/dd or a DateTime's text).</summary>
        public static bool IsHoliday(string pair, string date)
        {
            DateTime d;
            string s = (date ?? "").Trim();
            if (!DateTime.TryParseExact(s.Replace("/", "").Replace("-", ""), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                d = DateTime.Parse(s, CultureInfo.CurrentCulture);
            return IsHoliday(pair, int.Parse(d.ToString("yyyyMMdd", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture));
        }

        /// <summary>The local (reporting) currency: the value of the Parameters row LOCAL_CURRENCY (null without one).</summary>
        public static string GetLocalCurrency()
        {
            var p = PingoFeed.Store.RowsOf("Parameters", new Condition().AndCondition("ParameterName", "LOCAL_CURRENCY")).FirstOrDefault();
            return p != null ? PingoFeed.Text(p, "ParameterValue") : null;
        }

        /// <summary>AdvanceDate with spot at spotDays business days: SPOT (or empty) is spotDays business days after the start date, other tenors as AdvanceDate.</summary>
        public static DateTime AdvanceDateSimple(string pair, int date, string tenor, int spotDays)
        {
            string t = (tenor ?? "").Trim().ToUpperInvariant();
            if (t == "" || t == "SP" || t == "SPOT") return AdvanceDate(pair, date, spotDays.ToString(CultureInfo.InvariantCulture) + "D");
            return AdvanceDate(pair, date, tenor);
        }
    }

    /// <summary>The instrument groups of a location (task QUERY_SEC_VALUE_GROUP_TYPE, argument LOCATION; table PboxInstrument: INSTRUMENT, INSTRUMENTGROUP, LOCATION).</summary>
    public static partial class InstrumentGroupTasks
    {
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Start()
        {
            ServersHelper.Register("BaseCommonService", "QUERY_SEC_VALUE_GROUP_TYPE", a =>
            {
                string location = a.Where(x => x.StartsWith("LOCATION=")).Select(x => x.Substring(9)).FirstOrDefault();
                return PingoFeed.RowsWhere("PboxInstrument", "Location", location);
            });
        }
    }

    /// <summary>The choice lists (table Adbchoicesvalues by SHORTNAME: INTERNALVALUE, ITEMDISPLAYNAME, SWITCHVALUE, CHOICEORDER).</summary>
    public static partial class ADBChoicesServer
    {
        public static ATSFeedMessage Select(string choiceName) { return PingoFeed.RowsWhere("Adbchoicesvalues", "Shortname", choiceName ?? ""); }
    }
}

namespace Ats.Common.Context
{
    using Ats.Message;

    /// <summary>The client's copy of the permission filters (group and user filter sets), loaded from the server's XML.</summary>
    public partial class DataFilterManger
    {
        static readonly DataFilterManger instance = new DataFilterManger();
        public static DataFilterManger Instance { get { return instance; } }

        readonly List<MessageComponent> filters = new List<MessageComponent>();

        /// <summary>The filters held, one record each.</summary>
        public IList<MessageComponent> Filters { get { lock (filters) return filters.ToList(); } }

        /// <summary>Replaces the filters held by the records of the XML.</summary>
        public void LoadFromXml(string xml)
        {
            var m = new ATSFeedMessage();
            m.FromXml(xml);
            lock (filters) { filters.Clear(); filters.AddRange(m.Components); }
        }
    }
}

namespace Ats.Common
{
    /// <summary>A counterparty record (table Customer).</summary>
    public partial class Customer
    {
        public string Shortname { get; set; }
        public string Name { get; set; }
        public string Location { get; set; }
    }
}
