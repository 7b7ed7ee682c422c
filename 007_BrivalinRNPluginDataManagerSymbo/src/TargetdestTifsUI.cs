/*
 * Supplies the row access a TargetdestItemUI needs for the order time-in-force values one trading
 * target accepts. Each override reads or writes RonaTargetdestTifs rows through ISymbolBLLService,
 * keyed by the Timeinforce value within the target's short name (dest).
 */
using System.Collections;
using Ats.Model.RN;

namespace Brivalin.RN.Plugin.DataManager.Symbol
{
    /// <summary>
    /// 交易目标接受的订单有效期（TIF）
    /// </summary>
    public class TargetdestTifsUI : TargetdestItemUI
    {
        public TargetdestTifsUI() : base("TIF", "Timeinforce", "TIF", "TIF")
        {
        }

        protected override IList Rows(string dest)
        {
            return ISymbolBLLService.SelectRonaTargetdestTifsByTargetDest(dest);
        }

        protected override bool Exists(string key, string dest)
        {
            // Each check re-reads the target's rows; Timeinforce is compared with ordinal,
            // case-sensitive equality, so "day" does not match "DAY".
            return ISymbolBLLService.SelectRonaTargetdestTifsByTargetDest(dest).Exists(p => p.Timeinforce == key);
        }

        protected override bool Insert(string key, string description, string dest)
        {
            RonaTargetdestTifs po = new RonaTargetdestTifs();
            po.Timeinforce = key;
            po.TargetdestShortName = dest;
            po.Description = description;
            return ISymbolBLLService.Insert_RonaTargetdestTifs(po);
        }

        /// <summary>
        /// 修改按 TIF 和所属交易目标匹配，只改描述
        /// </summary>
        protected override bool Update(string key, string description, string dest)
        {
            // Only key, target and description are set on this new object; no other field of the
            // stored row is copied into it.
            RonaTargetdestTifs po = new RonaTargetdestTifs();
            po.Timeinforce = key;
            po.TargetdestShortName = dest;
            po.Description = description;
            return ISymbolBLLService.Update_RonaTargetdestTifs(po);
        }

        protected override bool Delete(object row)
        {
            // The row must be a RonaTargetdestTifs, as Rows returns; any other type throws
            // InvalidCastException, as in KeyOf and DescriptionOf.
            return ISymbolBLLService.Delete_RonaTargetdestTifs((RonaTargetdestTifs)row);
        }

        protected override string KeyOf(object row)
        {
            return ((RonaTargetdestTifs)row).Timeinforce;
        }

        protected override string DescriptionOf(object row)
        {
            return ((RonaTargetdestTifs)row).Description;
        }
    }
}
