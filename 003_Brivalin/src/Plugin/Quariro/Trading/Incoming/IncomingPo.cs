/*
 * Holds an incoming record's identifier, instrument and description as settable strings, plus an
 * inquiry order reference that stays null until assigned.
 */
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;

namespace Brivalin.Plugin.Quariro.Trading.Incoming
{
    public class IncomingPo
    {
        /// <summary>
        /// These start as empty strings, so the getters return "" rather than null until set; the
        /// setters store any value unchecked.
        /// </summary>
        private string gid = "";
        private string instrument = "";
        private string description = "";

        public string Gid { get => gid; set => gid = value; }
        public string Instrument { get => instrument; set => instrument = value; }
        public string Description { get => description; set => description = value; }

        public IInquiryOrder IInquiryOrder { get; set; }
    }
}
