// Stand-in for the Ats user administration XML servers: users (table Atsuser), parent/child user links (table Atsuserlink), workspace templates (table AppTemplate)
using System.Linq;
using Ats.Message;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.Pingo.Utilites.Administrator.ATSUser
{
    /// <summary>Parent/child links between users (table Atsuserlink: ATSUSERSHORTNAMEPARENT, ATSUSERSHORTNAMECHILD, the fields the callers write and read).</summary>
    public static partial class ATSUserLinkServer
    {
        static readonly string[] Keys = { "Atsusershortnameparent", "Atsusershortnamechild" };
        /// <summary>Adds the links of args[0] (&lt;ATSUSERLINK&gt; records with ATSUSERSHORTNAMEPARENT and ATSUSERSHORTNAMECHILD).</summary>
        public static ATSFeedMessage Insert(string[] args) { return PingoFeed.InsertRecords("Atsuserlink", PingoFeed.Arg(args, 0), Keys); }
        public static ATSFeedMessage Delete(string[] args) { return PingoFeed.DeleteRecords("Atsuserlink", PingoFeed.Arg(args, 0), Keys); }
        /// <summary>The links whose child is args[0].</summary>
        public static ATSFeedMessage SelectParent(string[] args) { return PingoFeed.RowsWhere("Atsuserlink", "Atsusershortnamechild", PingoFeed.Arg(args, 0) ?? ""); }
        /// <summary>The links whose parent is args[0].</summary>
        public static ATSFeedMessage SelectChildren(string[] args) { return PingoFeed.RowsWhere("Atsuserlink", "Atsusershortnameparent", PingoFeed.Arg(args, 0) ?? ""); }
    }
}

namespace Ats.Pingo.Utilites.Administrator.WorksapceTemplate
{
    /// <summary>Workspace templates (table AppTemplate: SHORTNAME, NAME, APPWORKSPACE, PARAMETER).</summary>
    public static partial class AppTemplateServer
    {
        public static ATSFeedMessage SelectShortNameList() { return PingoFeed.Rows("AppTemplate", null); }
        public static ATSFeedMessage SelectByShortName(string shortName) { return PingoFeed.RowsWhere("AppTemplate", "Shortname", shortName ?? ""); }
        public static ATSFeedMessage Insert(string xml) { return PingoFeed.InsertRecords("AppTemplate", xml, new[] { "Shortname" }); }
        public static ATSFeedMessage Update(string xml) { return PingoFeed.UpdateRecords("AppTemplate", xml, new[] { "Shortname" }); }
        public static ATSFeedMessage Delete(string shortName) { return PingoFeed.DeleteWhere("AppTemplate", "Shortname", shortName); }
    }

    /// <summary>The template being edited: filled from, and written to, the template server.</summary>
    public partial class WorkspaceTemplateObject
    {
        public string ShortName { get; set; }
        public string Name { get; set; }
        public string AppWorkspace { get; set; }
        public string Parameter { get; set; }
        /// <summary>Whether the last fill found the template.</summary>
        public bool AlreadyInDB { get; private set; }

        /// <summary>Reads the template of that short name; false when the server fails.</summary>
        public bool FillValueFromWebService(string shortName)
        {
            var m = AppTemplateServer.SelectByShortName(shortName);
            if (!m.IsSuccess) return false;
            var c = m.Components.FirstOrDefault();
            AlreadyInDB = c != null;
            ShortName = shortName;
            if (c != null) { Name = c.GetFieldValue("NAME"); AppWorkspace = c.GetFieldValue("APPWORKSPACE"); Parameter = c.GetFieldValue("PARAMETER"); }
            return true;
        }

        string Xml() { return ATSFeedMessage.ObjectToXml(this); }

        public bool InsertValueToDataBase() { var ok = AppTemplateServer.Insert(Xml()).IsSuccess; if (ok) AlreadyInDB = true; return ok; }
        public bool UpdateValueToDataBase() { return AppTemplateServer.Update(Xml()).IsSuccess; }
        public bool DeleteValueFromDataBase() { var ok = AppTemplateServer.Delete(ShortName).IsSuccess; if (ok) AlreadyInDB = false; return ok; }
    }
}

namespace Ats.Pingo.Utilites.MsgCenter
{
    /// <summary>System messages (table Sysmessage).</summary>
    public static partial class SysMsgServer
    {
        public static ATSFeedMessage SelectByID(string id) { return PingoFeed.RowsWhere("Sysmessage", "SysmsgId", id ?? ""); }
    }
}
