// Stand-in for the platform's XML serialisation helpers
using System;
using System.IO;
using System.Xml.Serialization;

namespace Brivalin.Frame.Utils
{
    public static partial class XmlUtil
    {
        public static string Serialize(object o)
        {
            using (var w = new StringWriter()) { new XmlSerializer(o.GetType()).Serialize(w, o); return w.ToString(); }
        }

        public static object Deserialize(Type type, string xml)
        {
            using (var r = new StringReader(xml)) return new XmlSerializer(type).Deserialize(r);
        }

        public static void SerializeFile(object o, string path) { File.WriteAllText(path, Serialize(o)); }
    }
}
