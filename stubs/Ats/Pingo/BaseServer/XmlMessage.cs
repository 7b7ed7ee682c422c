// Stand-in for the Ats legacy XML servers' reply class XmlMessage
namespace Ats.Pingo.BaseServer
{
    /// <summary>A reply of the older XML servers: header Code and the Body node.</summary>
    public partial class XmlMessage
    {
        public string Code { get; set; }
        public string Comment { get; set; }
        public System.Xml.XmlNode Body { get; set; }
    }
}
