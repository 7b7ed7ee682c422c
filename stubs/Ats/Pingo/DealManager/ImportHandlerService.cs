// Stand-in for the Ats deal import service: batch inserts and trial reads of imported deals
using Ats.Message;

namespace Ats.Pingo.DealManager.DealCapture
{
    /// <summary>Batch import of deals from a spreadsheet: insert adds each record of the XML to the deal table; trial reads the records without storing them.</summary>
    public static partial class ImportHandlerService
    {
        public static ATSFeedMessage BatchInsert_Spot(string[] args) { return Commented(PingoFeed.InsertRecords("Spotdeals", PingoFeed.Arg(args, 0), null)); }
        public static ATSFeedMessage BatchInsert_Forward(string[] args) { return Commented(PingoFeed.InsertRecords("Forwarddeals", PingoFeed.Arg(args, 0), null)); }
        public static ATSFeedMessage BatchInsert_Swap(string[] args) { return Commented(PingoFeed.InsertRecords("Fxswapdeals", PingoFeed.Arg(args, 0), null)); }

        /// <summary>A failed insert names its cause in the header's Comment, which the import handlers show.</summary>
        private static ATSFeedMessage Commented(ATSFeedMessage m)
        {
            if (!m.IsSuccess) m.SetHeaderField("Comment", m.GetHeaderField("Message").GetFieldValue());
            return m;
        }
        public static ATSFeedMessage BatchTrial_Spot(string[] args) { return Trial("Spotdeals", args); }
        public static ATSFeedMessage BatchTrial_Forward(string[] args) { return Trial("Forwarddeals", args); }
        public static ATSFeedMessage BatchTrial_Swap(string[] args) { return Trial("Fxswapdeals", args); }

        private static ATSFeedMessage Trial(string table, string[] args)
        {
            return PingoFeed.Run(() => PingoFeed.Message(table, PingoFeed.Records(PingoFeed.Arg(args, 0))));
        }
    }
}
