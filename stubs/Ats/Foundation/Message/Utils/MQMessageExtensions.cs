// Stand-in for the Ats bus-message helpers: numbered fields of an adaptiveMQ2 message onto an object
using System.Reflection;
using System.Xml.Serialization;
using Ats.Server;

namespace Ats.Foundation.Message.Utils
{
    public static partial class MQMessageExtensions
    {
        /// <summary>Sets each property marked [XmlAttribute("N")] from body field N of the message; returns obj.</summary>
        public static T MQ2MessageToObject<T>(this com.adaptiveMQ2.message.Message msg, T obj)
        {
            if (msg == null || msg.MessageBody == null || obj == null) return obj;
            foreach (var p in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                var a = p.GetCustomAttribute<XmlAttributeAttribute>();
                int id;
                if (a == null || !p.CanWrite || !int.TryParse(a.AttributeName, out id) || !msg.MessageBody.contains(id)) continue;
                try { p.SetValue(obj, Store.ConvertTo(msg.MessageBody.get(id), p.PropertyType), null); } catch { }
            }
            return obj;
        }
    }
}
