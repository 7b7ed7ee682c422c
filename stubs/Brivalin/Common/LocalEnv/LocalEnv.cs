// Stand-in for the platform's host environment (signed-in user, SystemEnv values, local params, servers, permissions), read from the host's settings file
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Brivalin.Common
{
    /// <summary>
    /// Host settings, one small XML file (the shell's Shell.settings.xml; read from the program folder unless Load is called):
    /// &lt;settings&gt;
    ///   &lt;user UserName="admin" RoleName="ADMIN" GroupName="G1" ... /&gt;   (any UserInfo property, by name)
    ///   &lt;env name="Language" value="CN" /&gt;                             (SystemEnv.GetEnvironment; also Location, SystemDate (else the server's trading day), Theme white/black, MainColor, MYCONFIGPATH)
    ///   &lt;param name="LOCATION_PARAM" value="SH" /&gt;                       (LocalParams; also ADD_ServerTimeTicks, ExportPageSize, ExportSleepTime, PasswordKey)
    ///   &lt;server name="MQ" protocol="PROTOCOL_TCP" host="127.0.0.1" port="5000" /&gt;   (GetServerInfo)
    ///   &lt;permission module="AnnouncementManagerGUI" action="Insert" /&gt;   (IModuleActionPermission, AuthorisedConstants; optional condition="XPath predicate" for data filters)
    ///   &lt;message code="9500" text="..." /&gt;                               (ResourceUtil.GetValue)
    /// &lt;/settings&gt;
    /// </summary>
    public static partial class LocalEnv
    {
        public const string DefaultFileName = "Shell.settings.xml";
        static XElement root;
        static readonly object sync = new object();

        /// <summary>Path of the settings file in use (null when none was found).</summary>
        public static string SettingsFile { get; private set; }

        /// <summary>Reads the settings file; later reads of the environment see its values.</summary>
        public static void Load(string path)
        {
            lock (sync) { root = XDocument.Load(path).Root; SettingsFile = Path.GetFullPath(path); }
        }

        internal static XElement Root
        {
            get
            {
                lock (sync)
                {
                    if (root == null)
                    {
                        string p = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DefaultFileName);
                        if (File.Exists(p)) Load(p); else root = new XElement("settings");
                    }
                    return root;
                }
            }
        }

        internal static IEnumerable<XElement> Entries(string name) { return Root.Elements(name); }

        internal static string Value(string element, string name)
        {
            var e = Entries(element).FirstOrDefault(x => string.Equals((string)x.Attribute("name"), name, StringComparison.OrdinalIgnoreCase));
            return e == null ? null : (string)e.Attribute("value");
        }

        public static ServerInfo GetServerInfo(string name)
        {
            var e = Entries("server").FirstOrDefault(x => string.Equals((string)x.Attribute("name"), name, StringComparison.OrdinalIgnoreCase));
            if (e == null) return null;
            return new ServerInfo { Name = name, Protocal = (string)e.Attribute("protocol"), Host = (string)e.Attribute("host"), Port = (string)e.Attribute("port") };
        }

        /// <summary>The signed-in user, from the settings' user element.</summary>
        public static partial class UserInfo
        {
            static string Get(string name)
            {
                var u = Root.Element("user");
                var a = u == null ? null : u.Attributes().FirstOrDefault(x => string.Equals(x.Name.LocalName, name, StringComparison.OrdinalIgnoreCase));
                return a == null ? null : a.Value;
            }
            public static string UserName { get { return Get("UserName"); } }
            public static string Password { get { return Get("Password"); } }
            public static string RoleName { get { return Get("RoleName"); } }
            public static string GroupName { get { return Get("GroupName"); } }
            public static string BranchName { get { return Get("BranchName"); } }
            public static string IsBranch { get { return Get("IsBranch"); } }
            public static string Account { get { return Get("Account"); } }
            public static string AccountName { get { return Get("AccountName"); } }
            public static string AccountType { get { return Get("AccountType"); } }
            public static string ATSGroupType { get { return Get("ATSGroupType"); } }
            public static string MemberCode { get { return Get("MemberCode"); } }
            public static string ParentCode { get { return Get("ParentCode"); } }
            public static string SessionId { get { return Get("SessionId"); } }
        }

        /// <summary>System environment values (Location ...), from the settings' env elements; SystemDate (yyyyMMdd), unless set there, is the server's trading day: the date of its clock.</summary>
        public static partial class SystemEnv
        {
            public static string GetEnvironment(string name) { return Value("env", name) ?? (name == "SystemDate" ? DateTimeEx.ServerTime.ToString("yyyyMMdd") : null); }
        }
    }

    public partial class ServerInfo
    {
        public string Name { get; set; }
        public string Protocal { get; set; }
        public string Host { get; set; }
        public string Port { get; set; }
    }
}
