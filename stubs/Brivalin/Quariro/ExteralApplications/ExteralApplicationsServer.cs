// Stand-in for the external-application login XML server, answering from the store's Exteralapplications rows
using Ats.Message;
using Ats.Pingo;

namespace Brivalin.Quariro.ExteralApplications
{
    /// <summary>Stand-in for the external-application login server (table Exteralapplications: ATSUSERSHORTNAME, EXTERALAPPLICATIONSHORTNAME, LOGINID, SHORTNAME, NAME, KEY).</summary>
    public static partial class ExteralApplicationsServer
    {
        public static ATSFeedMessage SelectByATSUserName(string[] args) { return PingoFeed.RowsWhere("Exteralapplications", "Atsusershortname", PingoFeed.Arg(args, 0) ?? ""); }
        /// <summary>Removes every login of user args[0].</summary>
        public static ATSFeedMessage Delete(string[] args) { return PingoFeed.DeleteWhere("Exteralapplications", "Atsusershortname", PingoFeed.Arg(args, 0)); }
        public static ATSFeedMessage Insert(string[] args) { return PingoFeed.InsertRecords("Exteralapplications", PingoFeed.Arg(args, 0), null); }
    }
}
