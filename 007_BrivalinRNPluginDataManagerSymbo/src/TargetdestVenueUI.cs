/*
 * Adapts the quote-venue rows of one trading destination to the TargetdestItemUI base. Each
 * override forwards to one ISymbolBLLService call, and KeyOf and DescriptionOf cast the untyped
 * rows back to RonaTargetdestVenue to read ShortName and Description.
 */
using System.Collections;
using Ats.Model.RN;

namespace Brivalin.RN.Plugin.DataManager.Symbol
{
    /// <summary>
    /// 交易目标的报价渠道
    /// </summary>
    public class TargetdestVenueUI : TargetdestItemUI
    {
        public TargetdestVenueUI() : base("报价渠道", "ShortName", "渠道", "VENUE")
        {
        }

        protected override IList Rows(string dest)
        {
            return ISymbolBLLService.SelectRonaTargetdestVenueByTargetDest(dest);
        }

        protected override bool Exists(string key, string dest)
        {
            // The duplicate check is a single service lookup by key and dest rather than a scan of
            // Rows. Any non-null result counts as existing.
            return ISymbolBLLService.CheckRonaTargetdestVenue(key, dest) != null;
        }

        protected override bool Insert(string key, string description, string dest)
        {
            return ISymbolBLLService.Insert_RonaTargetdestVenue(New(key, description, dest));
        }

        protected override bool Update(string key, string description, string dest)
        {
            return ISymbolBLLService.Update_RonaTargetdestVenue(New(key, description, dest));
        }

        protected override bool Delete(object row)
        {
            return ISymbolBLLService.Delete_RonaTargetdestVenue((RonaTargetdestVenue)row);
        }

        protected override string KeyOf(object row)
        {
            return ((RonaTargetdestVenue)row).ShortName;
        }

        protected override string DescriptionOf(object row)
        {
            return ((RonaTargetdestVenue)row).Description;
        }

        /// <summary>
        /// Shared by Insert and Update, so both send key, description and dest. Unlike the TIF
        /// editor, an update here also carries TargetdestShortName.
        /// </summary>
        private static RonaTargetdestVenue New(string key, string description, string dest)
        {
            RonaTargetdestVenue po = new RonaTargetdestVenue();
            po.ShortName = key;
            po.TargetdestShortName = dest;
            po.Description = description;
            return po;
        }
    }
}
