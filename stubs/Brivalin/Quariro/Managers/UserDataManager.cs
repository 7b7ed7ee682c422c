// Stand-in for the platform's per-user settings store: values by location, user and key, kept in user-data.xml under the program folder
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Brivalin.Quariro.Utils.Managers
{
    public partial class UserDataObject
    {
        public string Location { get; set; }
        public string UserName { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }
    }

    public partial class UserDataManager
    {
        public static UserDataManager Instance { get; } = new UserDataManager();
        readonly object sync = new object();

        string FilePath { get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "user-data.xml"); } }

        XDocument Load() { return File.Exists(FilePath) ? XDocument.Load(FilePath) : new XDocument(new XElement("userdata")); }

        static bool Same(XElement e, string location, string user, string key)
        {
            return (string)e.Attribute("location") == (location ?? "") && (string)e.Attribute("user") == (user ?? "") && (string)e.Attribute("key") == (key ?? "");
        }

        /// <summary>The stored value (null Value when nothing is stored yet).</summary>
        public UserDataObject GetUserObject(string location, string userName, string key)
        {
            lock (sync)
            {
                var e = Load().Root.Elements("item").FirstOrDefault(x => Same(x, location, userName, key));
                return new UserDataObject { Location = location, UserName = userName, Key = key, Value = e == null ? null : (string)e.Attribute("value") };
            }
        }

        public void SaveUserObject(UserDataObject o)
        {
            lock (sync)
            {
                var doc = Load();
                doc.Root.Elements("item").Where(x => Same(x, o.Location, o.UserName, o.Key)).Remove();
                doc.Root.Add(new XElement("item", new XAttribute("location", o.Location ?? ""), new XAttribute("user", o.UserName ?? ""), new XAttribute("key", o.Key ?? ""), new XAttribute("value", o.Value ?? "")));
                doc.Save(FilePath);
            }
        }
    }
}

namespace Brivalin.Common.DataMemory
{
    using Brivalin.Quariro.Utils.Managers;

    /// <summary>Small per-user values kept between sessions (by key, location and user).</summary>
    public partial interface IDataMemory
    {
        string GetData(string key, string location, string userName);
        void SetData(string key, string value, string location, string userName);
    }

    /// <summary>IDataMemory on the per-user settings store (UserDataManager).</summary>
    public partial class DataMemory : IDataMemory
    {
        public string GetData(string key, string location, string userName) { return UserDataManager.Instance.GetUserObject(location, userName, key).Value; }

        public void SetData(string key, string value, string location, string userName)
        {
            UserDataManager.Instance.SaveUserObject(new UserDataObject { Location = location, UserName = userName, Key = key, Value = value });
        }
    }
}
