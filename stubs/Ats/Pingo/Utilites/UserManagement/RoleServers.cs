// Stand-in for the Ats role XML servers: roles, their users, modules, module actions and conditions, module groups, products' modules and menus, location external applications
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Ats.Message;
using Ats.Server;

namespace Ats.Pingo.Utilites.UserManagement
{
    /// <summary>Replaces the rows a role keeps in a table (by ROLESHORTNAME and location) by the records of a request.</summary>
    static partial class RoleRows
    {
        /// <summary>args[0] the records (a record with only ROLESHORTNAME names the role and grants nothing), args[1] the location.</summary>
        public static ATSFeedMessage Replace(string table, string[] args, string detailField)
        {
            return PingoFeed.Run(() =>
            {
                string location = PingoFeed.Arg(args, 1);
                var records = PingoFeed.Records(PingoFeed.Arg(args, 0));
                foreach (var role in records.Select(r => PingoFeed.Text(r, "Roleshortname")).Distinct())
                    PingoFeed.Store.Delete(table, PingoFeed.Where("Roleshortname", role, "Location", location), null);
                var kept = records.Where(r => PingoFeed.Text(r, detailField) != "").ToList();
                foreach (var r in kept) { if (!string.IsNullOrEmpty(location)) r[Store.Key("Location")] = location; PingoFeed.Store.InsertRow(table, r); }
                return PingoFeed.Message(table, kept);
            });
        }
    }

    /// <summary>Roles (table Role: SHORTNAME, NAME, PRODUCTSHORTNAME, SECURITYENABLED, ISADMINISTRATOR, ISLOCK, TYPE, AUDITVERSION, LOCATION).</summary>
    public static partial class RoleServer
    {
        static readonly string[] Keys = { "Shortname", "Location" };

        /// <summary>The roles of location args[0] (all when empty).</summary>
        public static ATSFeedMessage Select(string[] args) { return PingoFeed.RowsWhere("Role", "Location", PingoFeed.Arg(args, 0)); }

        /// <summary>Role args[0] of location args[1]; code 3101 when there is none.</summary>
        public static ATSFeedMessage SelectByShortName(string[] args)
        {
            var m = PingoFeed.RowsWhere("Role", "Shortname", PingoFeed.Arg(args, 0) ?? "", "Location", PingoFeed.Arg(args, 1));
            return m.IsSuccess && m.Components.Count == 0 ? new ATSFeedMessage("3101", "No role " + PingoFeed.Arg(args, 0)) : m;
        }

        /// <summary>Adds the role of args[0] at location args[1] (version 1).</summary>
        public static ATSFeedMessage Insert(string[] args) { return PingoFeed.InsertRecords("Role", PingoFeed.Arg(args, 0), Keys, "Location", PingoFeed.Arg(args, 1), "Auditversion", "1"); }

        /// <summary>Changes the role of args[0] at location args[1]; its version goes up by one.</summary>
        public static ATSFeedMessage Update(string[] args)
        {
            var r = PingoFeed.Records(PingoFeed.Arg(args, 0)).FirstOrDefault();
            var old = r == null ? null : PingoFeed.Store.RowsOf("Role", PingoFeed.Where("Shortname", PingoFeed.Text(r, "Shortname"), "Location", PingoFeed.Arg(args, 1))).FirstOrDefault();
            string version = old == null ? "1" : ((int)PingoFeed.Number(old, "Auditversion") + 1).ToString(CultureInfo.InvariantCulture);
            return PingoFeed.UpdateRecords("Role", PingoFeed.Arg(args, 0), Keys, "Location", PingoFeed.Arg(args, 1), "Auditversion", version);
        }

        /// <summary>Removes the role of args[0] at location args[1], with its user links and grants.</summary>
        public static ATSFeedMessage Delete(string[] args)
        {
            var m = PingoFeed.DeleteRecords("Role", PingoFeed.Arg(args, 0), Keys, "Location", PingoFeed.Arg(args, 1));
            if (m.IsSuccess)
                foreach (var r in PingoFeed.Records(PingoFeed.Arg(args, 0)))
                    foreach (var t in new[] { "Userrole", "Rolemodules", "Rolemodulesactions", "Rolemodulesactionscondition" })
                        PingoFeed.Store.Delete(t, PingoFeed.Where("Roleshortname", PingoFeed.Text(r, "Shortname"), "Location", PingoFeed.Arg(args, 1)), null);
            return m;
        }

        /// <summary>Role shortName of location (the two-argument form of SelectByShortName(string[])).</summary>
        public static Ats.Message.ATSFeedMessage SelectByShortName(string shortName, string location) { return SelectByShortName(new[] { shortName, location }); }
    }

    /// <summary>Users' roles (table Userrole: ATSUSERSHORTNAME, ROLESHORTNAME, LOCATION); a user has one role a location.</summary>
    public static partial class UserRoleServer
    {
        public static ATSFeedMessage Select(string[] args) { return PingoFeed.RowsWhere("Userrole", "Location", PingoFeed.Arg(args, 0)); }

        /// <summary>Each record of args[0] links (AUDITACTION INSERT) or unlinks (DELETE) a user and a role at location args[1]; a second role of a user fails, its Comment "role:user".</summary>
        public static ATSFeedMessage Insert(string[] args)
        {
            return PingoFeed.Run(() =>
            {
                string location = PingoFeed.Arg(args, 1);
                var records = PingoFeed.Records(PingoFeed.Arg(args, 0));
                foreach (var r in records)
                {
                    string user = PingoFeed.Text(r, "Atsusershortname"), role = PingoFeed.Text(r, "Roleshortname");
                    if (PingoFeed.Text(r, "Auditaction") == "DELETE") { PingoFeed.Store.Delete("Userrole", PingoFeed.Where("Atsusershortname", user, "Roleshortname", role, "Location", location), null); continue; }
                    var other = PingoFeed.Store.RowsOf("Userrole", PingoFeed.Where("Atsusershortname", user, "Location", location)).FirstOrDefault(x => PingoFeed.Text(x, "Roleshortname") != role);
                    if (other != null) return new ATSFeedMessage("3102", PingoFeed.Text(other, "Roleshortname") + ":" + user);
                    PingoFeed.Store.Delete("Userrole", PingoFeed.Where("Atsusershortname", user, "Location", location), null);
                    PingoFeed.Store.InsertRow("Userrole", new Dictionary<string, object> { { "Atsusershortname", user }, { "Roleshortname", role }, { "Location", location } });
                }
                return PingoFeed.Message("Userrole", records);
            });
        }
    }

    /// <summary>The modules a role may open (table Rolemodules: ROLESHORTNAME, MODULESSHORTNAME, LOCATION).</summary>
    public static partial class RoleModulesServer
    {
        public static ATSFeedMessage Select(string[] args) { return PingoFeed.RowsWhere("Rolemodules", "Location", PingoFeed.Arg(args, 0)); }
        public static ATSFeedMessage Insert(string[] args) { return RoleRows.Replace("Rolemodules", args, "Modulesshortname"); }
    }

    /// <summary>The module actions a role may do (table Rolemodulesactions: ROLESHORTNAME, MODULESSHORTNAME, MODULESACTIONSHORTNAME, LOCATION).</summary>
    public static partial class RoleModulesActionsServer
    {
        public static ATSFeedMessage Select(string[] args) { return PingoFeed.RowsWhere("Rolemodulesactions", "Location", PingoFeed.Arg(args, 0)); }
        public static ATSFeedMessage Insert(string[] args) { return RoleRows.Replace("Rolemodulesactions", args, "Modulesactionshortname"); }
    }

    /// <summary>The pre-conditions and action states of a role's actions (table Rolemodulesactionscondition: ... PRECONDITION, ACTIONSTATE).</summary>
    public static partial class RoleModulesActionsConditionServer
    {
        public static ATSFeedMessage Select(string[] args) { return PingoFeed.RowsWhere("Rolemodulesactionscondition", "Location", PingoFeed.Arg(args, 0)); }
        public static ATSFeedMessage Insert(string[] args) { return RoleRows.Replace("Rolemodulesactionscondition", args, "Modulesactionshortname"); }
    }

    /// <summary>The module groups of a location (table Modulegroup: SHORTNAME, PARENTSHORTNAME, DISPLAYNAMECN, DISPLAYNAMEEN, LOCATION).</summary>
    public static partial class ModuleGroupServer
    {
        public static ATSFeedMessage Select(string[] args) { return PingoFeed.RowsWhere("Modulegroup", "Location", PingoFeed.Arg(args, 0)); }
    }

    /// <summary>The actions each module offers (table Modulesactions: SHORTNAME, NAME, MODULESSHORTNAME, LOCATION).</summary>
    public static partial class ModulesActionsServer
    {
        public static ATSFeedMessage Select(string[] args) { return PingoFeed.RowsWhere("Modulesactions", "Location", PingoFeed.Arg(args, 0)); }
    }

    /// <summary>The platform's modules (table Modules: ID, TYPE, GROUP_SHORTNAME, VIEWNAME, VIEWNAMECN ...).</summary>
    public static partial class ModulesServer
    {
        public static ATSFeedMessage Select() { return PingoFeed.Rows("Modules", null); }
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

namespace Ats.Pingo.DataManager.StaticData.Product
{
    /// <summary>The modules of a location's products (table Modules rows with LOCATION: SHORTNAME, NAME, GROUPSHORTNAME, VIEWNAMECN, VIEWNAMEEN).</summary>
    public static partial class ProductServer
    {
        /// <summary>The modules of location args[0]; code 4101 when it has none.</summary>
        public static ATSFeedMessage SelectModulesByLocation(string[] args)
        {
            string location = PingoFeed.Arg(args, 0);
            var m = string.IsNullOrEmpty(location) ? new ATSFeedMessage("0000", "OK") : PingoFeed.RowsWhere("Modules", "Location", location);
            return m.IsSuccess && m.Components.Count == 0 ? new ATSFeedMessage("4101", "No modules") : m;
        }
    }

    /// <summary>The menus of a product (table Productmenu: SHORTNAME, NAME, PRODUCT).</summary>
    public static partial class ProductMenuServer
    {
        /// <summary>The menus of product args[0] (none when no product is named).</summary>
        public static ATSFeedMessage SelectByProductShortName(string[] args)
        {
            string product = PingoFeed.Arg(args, 0);
            return string.IsNullOrEmpty(product) ? new ATSFeedMessage("0000", "OK") : PingoFeed.RowsWhere("Productmenu", "Product", product);
        }
    }
}
