// Stand-in for the Ats data server reply: a header (Code "0000" = success, Message) and a body
namespace Ats.Foundation.Message
{
    public partial class AtsMsg<T>
    {
        public const string Success = "0000";
        public AtsMsg() { Header = new Header(); }
        public AtsMsg(string code, string message, T body) { Header = new Header(code, message); Body = body; }
        public Header Header { get; set; }
        public T Body { get; set; }
    }

    public partial class Header
    {
        public Header() { }
        public Header(string code, string message) { Code = code; Message = message; }
        public string Code { get; set; }
        public string Message { get; set; }
        public bool IsSuccess { get { return Code == "0000"; } }
        public override string ToString() { return Code + " " + Message; }
    }
}
