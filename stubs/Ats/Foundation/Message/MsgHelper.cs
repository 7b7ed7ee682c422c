// Stand-in for the Ats message (de)serialisation helper: JSON (Newtonsoft.Json) or XML
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Ats.Foundation.Message.Serializer;
using Newtonsoft.Json;

namespace Ats.Foundation.Message.Serializer
{
    public enum MsgSerializerType { Json = 0, JSON = Json, Xml, XML = Xml, XmlSerializer = Xml }
}

namespace Ats.Foundation.Message
{
    public static partial class MsgHelper
    {
        /// <summary>Text of an object: JSON by default, or XML (XmlSerializer; DataContractSerializer for a type
        /// XmlSerializer refuses, such as one holding a dictionary).</summary>
        public static string Serializer<T>(T obj, MsgSerializerType type = MsgSerializerType.Json)
        {
            if (type == MsgSerializerType.Xml)
            {
                Type t = obj == null ? typeof(T) : obj.GetType();
                var w = new StringWriter();
                XmlSerializer xs;
                try { xs = new XmlSerializer(t); }
                catch (InvalidOperationException)
                {
                    using (XmlWriter x = XmlWriter.Create(w)) new DataContractSerializer(t).WriteObject(x, obj);
                    return w.ToString();
                }
                xs.Serialize(w, obj);
                return w.ToString();
            }
            return JsonConvert.SerializeObject(obj);
        }

        /// <summary>XML text: read back by the serializer that wrote it (DataContractSerializer's namespace tells).</summary>
        private static object FromXml(string text, Type type)
        {
            using (XmlReader x = XmlReader.Create(new StringReader(text)))
            {
                x.MoveToContent();
                if (x.NamespaceURI.StartsWith("http://schemas.datacontract.org/")) return new DataContractSerializer(type).ReadObject(x);
            }
            return new XmlSerializer(type).Deserialize(new StringReader(text));
        }

        /// <summary>An object from its text; XML text is read as XML whatever type says.</summary>
        public static T Deserialize<T>(string text, MsgSerializerType type = MsgSerializerType.Json)
        {
            if (string.IsNullOrEmpty(text)) return default(T);
            if (text.TrimStart().StartsWith("<"))
                return (T)FromXml(text, typeof(T));
            return JsonConvert.DeserializeObject<T>(text);
        }

        public static object Deserialize(string text, Type type)
        {
            if (string.IsNullOrEmpty(text)) return null;
            if (text.TrimStart().StartsWith("<")) return FromXml(text, type);
            return JsonConvert.DeserializeObject(text, type);
        }
    }
}
