// Stand-in for the platform's price modifiers (Brivalin.Common.Modifier): the bid/ask adjustment of a pair read from the YgModifiers table
using System;
using System.Linq;
using Ats.DAL.Interface.YG;
using Ats.Model.YG;
using Brivalin.Common.Data;

namespace Brivalin.Common.Modifier
{
    /// <summary>The kind of adjustment asked for; the aliases are the other spellings callers use.</summary>
    public enum ModifierType
    {
        Spot, isSpot = Spot, TT = Spot,
        Fwd, Forward = Fwd, FWD = Fwd, isFwd = Fwd,
        Scoup, Spread, CLIENT, CPPRFOSN, 微小点差
    }

    public partial class ModifierParams
    {
        /// <summary>The user or account the adjustment is for.</summary>
        public string UserName { get; set; }
        /// <summary>The instrument group (OfrGrpgId) or instrument ("FX").</summary>
        public string Instrument { get; set; }
        public string CcyPair { get; set; }
        public ModifierType ModifierType { get; set; }
    }

    /// <summary>What to add to the bid and to the ask.</summary>
    public partial class Modifier
    {
        public decimal BidModifier { get; set; }
        public decimal AskModifier { get; set; }
    }

    public partial interface IModifier
    {
        Modifier GetModifier(ModifierParams para);
    }

    /// <summary>
    /// A YgModifiers row applies when its Type names the kind, its Pair and Instrumentgroup are the asked ones or blank, and its
    /// ModifiersgroupShortname is the user/account, the signed-in user's group, or blank; the most specific row wins (then Order).
    /// No row: no adjustment.
    /// </summary>
    public partial class ModifierImpl : IModifier
    {
        public IYgModifiersDALServer IYgModifiersDALServer { get; set; }

        static string TypeName(ModifierType t)
        {
            switch (t) { case ModifierType.Spot: return "Spot"; case ModifierType.Fwd: return "Fwd"; default: return Enum.GetName(typeof(ModifierType), t); }
        }

        public Modifier GetModifier(ModifierParams para)
        {
            string group = LocalEnv.UserInfo.GroupName;
            var row = StoreRows.Select(IYgModifiersDALServer, "YgModifiers")
                .Where(m => StoreRows.Same(m.Type, TypeName(para.ModifierType)))
                .Where(m => string.IsNullOrEmpty(m.Pair) || StoreRows.Same(m.Pair, para.CcyPair))
                .Where(m => string.IsNullOrEmpty(m.Instrumentgroup) || StoreRows.Same(m.Instrumentgroup, para.Instrument))
                .Where(m => string.IsNullOrEmpty(m.ModifiersgroupShortname) || StoreRows.Same(m.ModifiersgroupShortname, para.UserName) || StoreRows.Same(m.ModifiersgroupShortname, group))
                .OrderByDescending(m => StoreRows.Same(m.ModifiersgroupShortname, para.UserName) ? 2 : string.IsNullOrEmpty(m.ModifiersgroupShortname) ? 0 : 1)
                .ThenByDescending(m => string.IsNullOrEmpty(m.Pair) ? 0 : 1).ThenByDescending(m => string.IsNullOrEmpty(m.Instrumentgroup) ? 0 : 1)
                .ThenBy(m => m.Order).FirstOrDefault();
            return row == null ? new Modifier() : new Modifier { BidModifier = row.Bidmodifier ?? 0m, AskModifier = row.Askmodifier ?? 0m };
        }
    }
}
