// Stand-in for the Ats deal import service: batch inserts and trial reads of imported deals, numbered option and structure deals
using System;
using System.Collections.Generic;
using System.Linq;
using Ats.Foundation.Message;
using Ats.Message;
using Ats.Server;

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

        /// <summary>Stores each option deal (table Fxoptionsdeals) with the next free FxoptionsdealsId; the stored deals come back.</summary>
        public static AtsMsg<List<T>> BatchInsert_Fxoption<T>(List<T> deals) where T : new() { return Numbered("Fxoptionsdeals", "FxoptionsdealsId", deals); }

        /// <summary>Stores each structure deal (table Structuredeals) with the next free StructuredealsId; the stored deals come back.</summary>
        public static AtsMsg<List<Ats.Model.DealCapture.StructuredealsSimple>> BatchInsert_Structure(List<Ats.Model.DealCapture.StructuredealsSimple> deals) { return Numbered("Structuredeals", "StructuredealsId", deals); }

        static AtsMsg<List<T>> Numbered<T>(string table, string key, List<T> deals) where T : new()
        {
            try
            {
                var s = Store.Instance;
                var p = Store.Prop(typeof(T), key);
                var done = new List<T>();
                foreach (var d in deals ?? new List<T>())
                {
                    decimal max = s.Select<T>(table, null).Select(x => Convert.ToDecimal(p.GetValue(x, null) ?? 0m)).DefaultIfEmpty(0m).Max();
                    p.SetValue(d, Store.ConvertTo(max + 1, p.PropertyType), null);
                    done.Add(s.Insert(table, d));
                }
                return new AtsMsg<List<T>>("0000", "OK", done);
            }
            catch (Exception ex) { return new AtsMsg<List<T>>("9999", ex.Message, null); }
        }
    }
}
