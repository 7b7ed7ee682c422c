// Stand-in for the Ats XML feed message the legacy static servers answer with: header fields and components of fields
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Ats.Message
{
    public partial interface IField
    {
        string GetFieldName();
        string GetFieldValue();
    }

    public partial class Field : IField
    {
        public Field() { }
        public Field(string name, string value) { Name = name; Value = value; }
        public string Name { get; set; }
        public string Value { get; set; }
        public string GetFieldName() { return Name; }
        public string GetFieldValue() { return Value; }
        public void SetFieldValue(string value) { Value = value; }
        public override string ToString() { return Name + "=" + Value; }
    }

    /// <summary>One record of a feed message: a name and its fields in order.</summary>
    public partial class MessageComponent
    {
        readonly List<IField> fields = new List<IField>();
        int cursor = -1;

        public MessageComponent() { }
        public MessageComponent(string name) { Name = name; }
        public string Name { get; set; }
        public List<IField> Fields { get { return fields; } }

        public string GetName() { return Name; }
        public string GetComponentName() { return Name; }
        public void AddField(IField field) { if (field != null) fields.Add(field); }
        public void AddField(string name, string value) { SetField(name, value); }
        /// <summary>Sets a field, adding it if absent.</summary>
        public void SetField(string name, string value)
        {
            var f = GetField(name) as Field;
            if (f != null) f.Value = value; else fields.Add(new Field(name, value));
        }
        /// <summary>The field of that name (case-insensitive), or null.</summary>
        public IField GetField(string name)
        {
            return fields.FirstOrDefault(f => string.Equals(f.GetFieldName(), name, StringComparison.OrdinalIgnoreCase));
        }
        public string GetFieldValue(string name) { var f = GetField(name); return f == null ? null : f.GetFieldValue(); }
        public void First() { cursor = -1; }
        public IField Next() { return ++cursor < fields.Count ? fields[cursor] : null; }
        public int GetFieldCount() { return fields.Count; }
    }

    /// <summary>
    /// Header fields (Code "0000" = success, Message) and a body of components. Iterate with
    /// FirstComponent/NextComponent, and over the current component's fields with First/Next.
    /// XML: &lt;Message&gt;&lt;Header&gt;&lt;Code&gt;0000&lt;/Code&gt;...&lt;/Header&gt;&lt;Body&gt;&lt;Row&gt;&lt;SHORTNAME&gt;USD&lt;/SHORTNAME&gt;...&lt;/Row&gt;&lt;/Body&gt;&lt;/Message&gt;.
    /// </summary>
    public partial class ATSFeedMessage
    {
        readonly MessageComponent header = new MessageComponent("Header");
        readonly List<MessageComponent> components = new List<MessageComponent>();
        int compCursor = -1;

        public ATSFeedMessage() { }
        public ATSFeedMessage(string code, string message) { SetHeaderField("Code", code); SetHeaderField("Message", message); }

        public MessageComponent Header { get { return header; } }
        public List<MessageComponent> Components { get { return components; } }

        public IField GetHeaderField(string name) { return header.GetField(name); }
        public void SetHeaderField(string name, string value) { header.SetField(name, value); }
        public void AddHeaderField(string name, string value) { header.SetField(name, value); }
        public string Code { get { return header.GetFieldValue("Code"); } }
        /// <summary>The header's Source field ("MQ" on server pushes), or null.</summary>
        public string GetHeaderSource() { return header.GetFieldValue("Source"); }
        public bool IsSuccess { get { return Code == "0000"; } }

        public void AddComponent(MessageComponent component) { if (component != null) components.Add(component); }
        public int GetComponentCount() { return components.Count; }
        public MessageComponent GetComponent(int index) { return index >= 0 && index < components.Count ? components[index] : null; }
        /// <summary>The component the cursor is on (or the first one before iterating).</summary>
        public MessageComponent CurrentComponent
        {
            get { return compCursor >= 0 && compCursor < components.Count ? components[compCursor] : components.FirstOrDefault(); }
        }

        public void FirstComponent() { compCursor = -1; }
        public MessageComponent NextComponent()
        {
            if (++compCursor < components.Count) { components[compCursor].First(); return components[compCursor]; }
            compCursor = components.Count;
            return null;
        }
        public void First() { var c = CurrentComponent; if (c != null) c.First(); }
        public IField Next() { var c = CurrentComponent; return c == null ? null : c.Next(); }
        /// <summary>A field of the current component (the first before iterating), or null.</summary>
        public IField GetField(string name) { var c = CurrentComponent; return c == null ? null : c.GetField(name); }

        // ---------- XML ----------

        public string ToXML()
        {
            var sb = new StringBuilder("<Message><Header>");
            foreach (var f in header.Fields) sb.Append(FieldXml(f));
            sb.Append("</Header><Body>");
            foreach (var c in components) sb.Append(ComponentXml(c));
            sb.Append("</Body></Message>");
            return sb.ToString();
        }

        public override string ToString() { return ToXML(); }

        /// <summary>Reads a message written by ToXML (or a bare Body / component list).</summary>
        public void FromXml(string xml)
        {
            header.Fields.Clear();
            components.Clear();
            compCursor = -1;
            if (string.IsNullOrEmpty(xml)) return;
            var root = XElement.Parse("<X>" + xml.Trim().Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "") + "</X>");
            var msg = root.Elements().FirstOrDefault(e => e.Name.LocalName.Equals("Message", StringComparison.OrdinalIgnoreCase)) ?? root;
            var head = msg.Elements().FirstOrDefault(e => e.Name.LocalName.Equals("Header", StringComparison.OrdinalIgnoreCase));
            if (head != null) foreach (var f in head.Elements()) header.Fields.Add(new Field(XmlConvert.DecodeName(f.Name.LocalName), f.Value));
            var body = msg.Elements().FirstOrDefault(e => e.Name.LocalName.Equals("Body", StringComparison.OrdinalIgnoreCase));
            foreach (var c in body != null ? body.Elements() : msg.Elements().Where(e => e != head)) components.Add(ReadComponent(c));
        }

        /// <summary>Reads the text a bus message carries (field 3): the same XML as ToXML.</summary>
        public void FromAniString(string text) { FromXml(text); }

        static string FieldXml(IField f)
        {
            return new XElement(XmlName(f.GetFieldName()), f.GetFieldValue() ?? "").ToString(SaveOptions.DisableFormatting);
        }

        static string ComponentXml(MessageComponent c)
        {
            var sb = new StringBuilder("<" + XmlName(c.Name ?? "Row") + ">");
            foreach (var f in c.Fields) sb.Append(FieldXml(f));
            return sb.Append("</" + XmlName(c.Name ?? "Row") + ">").ToString();
        }

        static MessageComponent ReadComponent(XElement e)
        {
            var c = new MessageComponent(XmlConvert.DecodeName(e.Name.LocalName));
            foreach (var a in e.Attributes()) c.Fields.Add(new Field(XmlConvert.DecodeName(a.Name.LocalName), a.Value));
            foreach (var f in e.Elements()) c.Fields.Add(new Field(XmlConvert.DecodeName(f.Name.LocalName), f.HasElements ? string.Concat(f.Nodes()) : f.Value));
            return c;
        }

        static string XmlName(string name)
        {
            return string.IsNullOrEmpty(name) ? "F" : XmlConvert.EncodeLocalName(name);
        }

        // ---------- objects ----------

        /// <summary>A record of an object: one field per readable public property, named in upper case, values as invariant text (dates yyyy-MM-dd HH:mm:ss).</summary>
        public static MessageComponent ToComponent(object po)
        {
            var c = new MessageComponent(po == null ? "Row" : po.GetType().Name);
            if (po == null) return c;
            foreach (var p in po.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!p.CanRead || p.GetIndexParameters().Length > 0) continue;
                var t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                if (!(t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime))) continue;
                c.Fields.Add(new Field(p.Name.ToUpperInvariant(), Text(p.GetValue(po, null))));
            }
            return c;
        }

        /// <summary>A success message with one component per object.</summary>
        public static ATSFeedMessage FromObjects(IEnumerable objects, string code = "0000", string message = "OK")
        {
            var m = new ATSFeedMessage(code, message);
            if (objects != null) foreach (var o in objects) m.AddComponent(ToComponent(o));
            return m;
        }

        /// <summary>The component XML of an object, as placed between Body tags.</summary>
        public static string ObjectToXml(object po) { return ComponentXml(ToComponent(po)); }

        /// <summary>One T per component, properties set from fields matched by name ignoring case and underscores.</summary>
        public IList<T> ToObjects<T>() where T : new()
        {
            return components.Select(c => ToObject<T>(c)).ToList();
        }

        /// <summary>The first component as T (a new T when there is none).</summary>
        public T ToObject<T>() where T : new()
        {
            return components.Count > 0 ? ToObject<T>(components[0]) : new T();
        }

        public static T ToObject<T>(MessageComponent c) where T : new()
        {
            var o = new T();
            foreach (var p in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!p.CanWrite || p.GetIndexParameters().Length > 0) continue;
                string key = p.Name.Replace("_", "");
                var f = c.Fields.FirstOrDefault(x => string.Equals((x.GetFieldName() ?? "").Replace("_", ""), key, StringComparison.OrdinalIgnoreCase));
                if (f == null) continue;
                try
                {
                    var v = Ats.Server.Store.ConvertTo(f.GetFieldValue(), p.PropertyType);
                    if (v != null || !p.PropertyType.IsValueType) p.SetValue(o, v, null);
                }
                catch { }
            }
            return o;
        }

        static string Text(object v)
        {
            if (v == null) return "";
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }
    }
}
