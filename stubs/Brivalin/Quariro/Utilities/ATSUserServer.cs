// Stand-in for the Ats user XML server, answering from the store's Atsuser rows
using Ats.Message;
using Ats.Pingo;

namespace Brivalin.Quariro.Utilities.Administrator.ATSUser
{
    /// <summary>Stand-in for the Ats user XML server: users (table Atsuser: SHORTNAME, NAME, LOGINNAME, PASSWORD, FOLDERSHORTNAME, ACTIVE, LOCATION ...).</summary>
    public static partial class ATSUserServer
    {
        static readonly string[] Keys = { "Shortname" };
        public static ATSFeedMessage Select() { return PingoFeed.Rows("Atsuser", null); }
        /// <summary>The users of location args[0] (all when empty).</summary>
        public static ATSFeedMessage Select(string[] args) { return PingoFeed.RowsWhere("Atsuser", "Location", PingoFeed.Arg(args, 0)); }
        public static ATSFeedMessage SelectFullUserByGroup() { return PingoFeed.Rows("Atsuser", null); }
        /// <summary>The user args[0]; code 3101 when there is none.</summary>
        public static ATSFeedMessage SelectByShortName(string[] args)
        {
            var m = PingoFeed.RowsWhere("Atsuser", "Shortname", PingoFeed.Arg(args, 0) ?? "");
            return m.IsSuccess && m.Components.Count == 0 ? new ATSFeedMessage("3101", "No user " + PingoFeed.Arg(args, 0)) : m;
        }
        /// <summary>Adds the user of args[0] (&lt;ATSUSER&gt; record); fails when the short name exists.</summary>
        public static ATSFeedMessage Insert(string[] args) { return PingoFeed.InsertRecords("Atsuser", PingoFeed.Arg(args, 0), Keys); }
        public static ATSFeedMessage Update(string[] args) { return PingoFeed.UpdateRecords("Atsuser", PingoFeed.Arg(args, 0), Keys); }
        public static ATSFeedMessage Delete(string[] args) { return PingoFeed.DeleteRecords("Atsuser", PingoFeed.Arg(args, 0), Keys); }

        // the organisation's users of a location: args[0] the location, args[1] the record XML
        public static ATSFeedMessage SelectLAtsUser(string[] args) { return PingoFeed.RowsWhere("Atsuser", "Location", PingoFeed.Arg(args, 0)); }
        public static ATSFeedMessage SelectLAtsUserByShortName(string[] args) { return PingoFeed.RowsWhere("Atsuser", "Location", PingoFeed.Arg(args, 0), "Shortname", PingoFeed.Arg(args, 1) ?? ""); }
        public static ATSFeedMessage InsertLAtsUser(string[] args) { return PingoFeed.InsertRecords("Atsuser", PingoFeed.Arg(args, 1), Keys, "Location", PingoFeed.Arg(args, 0)); }
        public static ATSFeedMessage UpdateLAtsUser(string[] args) { return PingoFeed.UpdateRecords("Atsuser", PingoFeed.Arg(args, 1), Keys, "Location", PingoFeed.Arg(args, 0)); }
        /// <summary>args: location, the Atsuser record XML, the Ym user record XML (table YmAtsuser, by Shortname when it has one).</summary>
        public static ATSFeedMessage UpdateLAtsUserNew(string[] args)
        {
            var m = UpdateLAtsUser(new[] { PingoFeed.Arg(args, 0), PingoFeed.Arg(args, 1) });
            if (!m.IsSuccess || string.IsNullOrEmpty(PingoFeed.Arg(args, 2))) return m;
            var y = PingoFeed.UpdateRecords("YmAtsuser", args[2], Keys);
            return y.IsSuccess ? m : PingoFeed.InsertRecords("YmAtsuser", args[2], Keys);
        }
        public static ATSFeedMessage DeleteLAtsUser(string[] args) { return PingoFeed.DeleteRecords("Atsuser", PingoFeed.Arg(args, 1), Keys, "Location", PingoFeed.Arg(args, 0)); }
        /// <summary>Makes user args[0] of location args[1] (group args[2]) the location's administrator (Isadmin "Y").</summary>
        public static ATSFeedMessage InitSystemAdmin(string[] args)
        {
            return PingoFeed.Run(() =>
            {
                int n = PingoFeed.Store.UpdateRows("Atsuser", new System.Collections.Generic.Dictionary<string, object> { { "Isadmin", "Y" } }, PingoFeed.Where("Shortname", PingoFeed.Arg(args, 0) ?? ""));
                return n == 0 ? PingoFeed.Fail("No user " + PingoFeed.Arg(args, 0)) : new ATSFeedMessage("0000", "OK");
            });
        }
    }
}
