/*
 * Supplies the row access a TargetdestItemUI needs for the algorithms one trading target supports.
 * Each override reads or writes RonaTargetdestAlgo rows through ISymbolBLLService, keyed by
 * algorithm name within the target's short name (dest).
 */
using System.Collections;
using Ats.Model.RN;

namespace Brivalin.RN.Plugin.DataManager.Symbol
{
    /// <summary>
    /// 交易目标支持的算法
    /// </summary>
    public class TargetdestAlgoUI : TargetdestItemUI
    {
        public TargetdestAlgoUI() : base("算法", "Algorithms", "算法", "ALGO")
        {
        }

        protected override IList Rows(string dest)
        {
            return ISymbolBLLService.SelectRonaTargetdestAlgoByTargetDest(dest);
        }

        protected override bool Exists(string key, string dest)
        {
            // Each check re-reads the target's rows and compares Algorithms with ordinal,
            // case-sensitive string equality, so "VWAP" and "vwap" count as different keys.
            return ISymbolBLLService.SelectRonaTargetdestAlgoByTargetDest(dest).Exists(p => p.Algorithms == key);
        }

        protected override bool Insert(string key, string description, string dest)
        {
            RonaTargetdestAlgo po = new RonaTargetdestAlgo();
            po.Algorithms = key;
            po.TargetdestShortName = dest;
            po.Description = description;
            return ISymbolBLLService.Insert_RonaTargetdestAlgo(po);
        }

        /// <summary>
        /// 修改按算法名和所属交易目标匹配，只改描述
        /// </summary>
        protected override bool Update(string key, string description, string dest)
        {
            // The object is built fresh from the three values alone, so po carries no other field
            // of the stored row.
            RonaTargetdestAlgo po = new RonaTargetdestAlgo();
            po.Algorithms = key;
            po.TargetdestShortName = dest;
            po.Description = description;
            return ISymbolBLLService.Update_RonaTargetdestAlgo(po);
        }

        protected override bool Delete(object row)
        {
            // The row must be a RonaTargetdestAlgo, as Rows returns; any other type throws
            // InvalidCastException here and in KeyOf and DescriptionOf.
            return ISymbolBLLService.Delete_RonaTargetdestAlgo((RonaTargetdestAlgo)row);
        }

        protected override string KeyOf(object row)
        {
            return ((RonaTargetdestAlgo)row).Algorithms;
        }

        protected override string DescriptionOf(object row)
        {
            return ((RonaTargetdestAlgo)row).Description;
        }
    }
}
