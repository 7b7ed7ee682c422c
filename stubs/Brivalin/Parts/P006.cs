// Stand-in for platform pieces the utilities plug-in (006) uses: the menu node caption, ...
using System;
using System.Xml.Serialization;
using Brivalin.Quariro.Utils.Public.Objects;

namespace Brivalin.Quariro.Utils.Public.Objects
{
    /// <summary>The caption names the menu nodes use: ViewName the English, ViewNameCN the Chinese.</summary>
    public partial class LanguageObject
    {
        [XmlIgnore] public string ViewName { get { return English; } set { English = value; } }
        [XmlIgnore] public string ViewNameCN { get { return Chinese; } set { Chinese = value; } }
    }
}

namespace Brivalin.Quariro.Utilities.Administrator.ATSUser
{
    using Ats.Message;
    using Ats.Pingo;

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

    /// <summary>A user row of the role screen's user grid; Key whether the user has the role (OldKey as loaded).</summary>
    public partial class ATSUserRecord
    {
        public string ShortName { get; set; }
        public string Name { get; set; }
        public string LoginName { get; set; }
        public bool Key { get; set; }
        public bool OldKey { get; set; }
    }

    /// <summary>The user rows a grid shows.</summary>
    public partial class GridIBindingListRecords : System.ComponentModel.BindingList<ATSUserRecord> { }
}

namespace Brivalin.Quariro.Utilities.DevExpressImp
{
    /// <summary>A user's login on an external application.</summary>
    public partial class GridIBindingListRecord
    {
        public string ExternApp { get; set; }
        public string LoginId { get; set; }
        public string ShortName { get; set; }
        public string Name { get; set; }
        public string Key { get; set; }
    }

    /// <summary>The external-application logins a grid shows.</summary>
    public partial class GridIBindingListRecords : System.ComponentModel.BindingList<GridIBindingListRecord> { }
}

namespace Brivalin.Quariro.ExteralApplications
{
    using Ats.Message;
    using Ats.Pingo;

    /// <summary>Stand-in for the external-application login server (table Exteralapplications: ATSUSERSHORTNAME, EXTERALAPPLICATIONSHORTNAME, LOGINID, SHORTNAME, NAME, KEY).</summary>
    public static partial class ExteralApplicationsServer
    {
        public static ATSFeedMessage SelectByATSUserName(string[] args) { return PingoFeed.RowsWhere("Exteralapplications", "Atsusershortname", PingoFeed.Arg(args, 0) ?? ""); }
        /// <summary>Removes every login of user args[0].</summary>
        public static ATSFeedMessage Delete(string[] args) { return PingoFeed.DeleteWhere("Exteralapplications", "Atsusershortname", PingoFeed.Arg(args, 0)); }
        public static ATSFeedMessage Insert(string[] args) { return PingoFeed.InsertRecords("Exteralapplications", PingoFeed.Arg(args, 0), null); }
    }
}

namespace Brivalin.Quariro.Utils.Resources
{
    /// <summary>The platform's shared images; a blank placeholder of the kind asked for.</summary>
    public static partial class ResourcesMg
    {
        public enum Type { BK_Image1, BK_Image2 }
        public static System.Drawing.Bitmap GetBitmap(Type type) { return new System.Drawing.Bitmap(16, 16); }
    }
}

namespace Brivalin.Quariro.Utils.Public
{
    using System.Data;
    using System.IO;
    using System.Linq;
    using Brivalin.Common.Public.ExportHelper;

    /// <summary>Stand-in for the platform's Excel export: the table written as a CSV file (named after the table) in the user's documents folder.</summary>
    public partial class ExcelUtil
    {
        public string DataSetToExcel(DataTable table)
        {
            string file = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments), (string.IsNullOrEmpty(table.TableName) ? "export" : table.TableName) + ".csv");
            using (var w = new StreamWriter(file, false, System.Text.Encoding.UTF8))
            {
                w.WriteLine(CsvUtil.Line(table.Columns.Cast<DataColumn>().Select(c => c.Caption)));
                foreach (DataRow r in table.Rows) w.WriteLine(CsvUtil.Line(r.ItemArray.Select(v => System.Convert.ToString(v))));
            }
            return file;
        }
    }
}

namespace Brivalin.Frame.Page
{
    using System.Collections.Generic;

    /// <summary>A saved workspace page: its captions and its layout (plain, or zipped as base64).</summary>
    public partial class ItemObject : Brivalin.Quariro.Utils.Public.Objects.LanguageObject
    {
        public bool IsZip { get; set; }
        public string ZipContent { get; set; }
        public System.Xml.XmlElement Layout { get; set; }
        public override string ToString() { return DisplayCaption; }
    }

    /// <summary>A group of saved pages and subgroups.</summary>
    public partial class GroupObject : Brivalin.Quariro.Utils.Public.Objects.LanguageObject
    {
        public List<ItemObject> Items { get; set; } = new List<ItemObject>();
        public List<GroupObject> Groups { get; set; } = new List<GroupObject>();
    }

    /// <summary>The signed-in user's page settings: the favourite pages.</summary>
    public partial class UserConfig
    {
        public GroupObject FavGroup { get; set; } = new GroupObject();
    }

    /// <summary>Stand-in for the host's page manager: the user's page settings.</summary>
    public static partial class PageManager
    {
        public static UserConfig UserConfig { get; set; } = new UserConfig();
    }
}

namespace Brivalin.Frame.Utils
{
    /// <summary>Stand-in for the platform's zip helper: GZip text carried as base64.</summary>
    public static partial class ZipUtil
    {
        public static string UnzipFromBase64(string base64)
        {
            using (var input = new System.IO.MemoryStream(System.Convert.FromBase64String(base64)))
            using (var gz = new System.IO.Compression.GZipStream(input, System.IO.Compression.CompressionMode.Decompress))
            using (var reader = new System.IO.StreamReader(gz, System.Text.Encoding.UTF8))
                return reader.ReadToEnd();
        }
    }
}

namespace Brivalin.Plugin.Quariro.Forms
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Brivalin.Frame.Page;

    /// <summary>Stand-in for the host's favourite-page picker: a list of the pages; OK with the one chosen.</summary>
    public partial class MyWorkspaceForm : Form
    {
        readonly ListBox list = new ListBox { Dock = DockStyle.Fill };
        public ItemObject SelectedObject { get { return list.SelectedItem as ItemObject; } }

        public MyWorkspaceForm(List<ItemObject> items)
        {
            Text = "My workspaces"; Width = 300; Height = 360; StartPosition = FormStartPosition.Manual;
            var ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            list.Items.AddRange(items.ToArray());
            list.DoubleClick += (s, e) => { if (SelectedObject != null) { DialogResult = DialogResult.OK; } };
            ok.Click += (s, e) => { if (SelectedObject == null) DialogResult = DialogResult.None; };
            Controls.Add(list); Controls.Add(ok); AcceptButton = ok;
        }
    }
}

namespace Brivalin.Common
{
    /// <summary>A short name with its full name, as the short-name/full-name pickers (XtraEdtJoinCom) list them (products, locations).</summary>
    public partial class EdtJoinCom
    {
        public string ShortName { get; set; }
        public string Name { get; set; }
    }
}
