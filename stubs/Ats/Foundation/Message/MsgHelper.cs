// Stand-in for the Ats message (de)serialisation helper: JSON (Newtonsoft.Json) or XML
using System;
using System.IO;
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
        /// <summary>Text of an object: JSON by default, or XML (XmlSerializer).</summary>
        public static string Serializer<T>(T obj, MsgSerializerType type = MsgSerializerType.Json)
        {
            if (type == MsgSerializerType.Xml)
            {
                var w = new StringWriter();
                new XmlSerializer(obj == null ? typeof(T) : obj.GetType()).Serialize(w, obj);
                return w.ToString();
            }
            return JsonConvert.SerializeObject(obj);
        }

        /// <summary>An object from its text; XML text is read as XML whatever type says.</summary>
        public static T Deserialize<T>(string text, MsgSerializerType type = MsgSerializerType.Json)
        {
            if (string.IsNullOrEmpty(text)) return default(T);
            if (text.TrimStart().StartsWith("<"))
                return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(text));
            return JsonConvert.DeserializeObject<T>(text);
        }

        public static object Deserialize(string text, Type type)
        {
            if (string.IsNullOrEmpty(text)) return null;
            if (text.TrimStart().StartsWith("<")) return new XmlSerializer(type).Deserialize(new StringReader(text));
            return JsonConvert.DeserializeObject(text, type);
        }
    }
}
