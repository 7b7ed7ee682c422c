// Stand-in for the adaptiveMQ2 message: a destination (topic) and a body of numbered fields
using System;
using System.Collections.Generic;
using System.Globalization;

namespace com.adaptiveMQ2.message
{
    public partial class Message
    {
        public Message() { }
        public Message(string destination, MessageBody body) { Destination = destination; MessageBody = body; }
        /// <summary>The topic the message was published on.</summary>
        public string Destination { get; set; }
        public MessageBody MessageBody { get; set; }
    }

    /// <summary>Fields numbered by short ids (the server puts its XML text in field 3).</summary>
    public partial class MessageBody
    {
        readonly Dictionary<int, object> fields = new Dictionary<int, object>();
        public IEnumerable<int> FieldIds { get { lock (fields) return new List<int>(fields.Keys); } }
        public bool contains(int id) { lock (fields) return fields.ContainsKey(id); }
        public object get(int id) { lock (fields) { object v; return fields.TryGetValue(id, out v) ? v : null; } }
        public void set(int id, object value) { lock (fields) fields[id] = value; }
        public string getString(int id) { object v = get(id); return v == null ? null : Convert.ToString(v, CultureInfo.InvariantCulture); }
        public void setString(int id, string value) { set(id, value); }
        public int getInt(int id) { return Convert.ToInt32(get(id) ?? 0, CultureInfo.InvariantCulture); }
        public void setInt(int id, int value) { set(id, value); }
        public double getDouble(int id) { return Convert.ToDouble(get(id) ?? 0, CultureInfo.InvariantCulture); }
        public void setDouble(int id, double value) { set(id, value); }
    }

    public partial class MessageRecord : MessageBody
    {
        public MessageRecord() { }
    }
}
