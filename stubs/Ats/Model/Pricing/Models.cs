// Stand-in for the Ats server data classes of Ats.Model.Pricing
using System;
using System.Collections.Generic;

namespace Ats.Model.Pricing
{
    public partial class ExtOfrPrice
    {
        public decimal? Buy_Spreed { get; set; }
        public decimal? Buy_Swppt_Num { get; set; }
        public string Ccypair_Engshtnm { get; set; }
        public decimal? Dpnbt { get; set; }
        public string Exdat { get; set; }
        public string Exrt_Txn_Tpcd { get; set; }
        public decimal? HGST_BUY_PRC { get; set; }
        public string ISNDFCURRENCY { get; set; }
        public bool IsValid { get; set; }
        public decimal? LWST_BUY_PRC { get; set; }
        public string NDFQUOTETYPE { get; set; }
        public string Ofr_Dt { get; set; }
        public string Ofr_Grpg_Id { get; set; }
        public string Ofr_Tm { get; set; }
        public decimal? Sell_Spreed { get; set; }
        public decimal? Sell_Swppt_Num { get; set; }
        public decimal? Spot_Buy_Prc { get; set; }
        public decimal? Spot_Sell_Prc { get; set; }
        public object Copy() { return MemberwiseClone(); }
        /// <summary>Term code of a forward/swap rate quoted by tenor (blank: spot, or a dated rate with Exdat).</summary>
        public string Trm_Cd { get; set; }
    }
    public partial class MDEntrie
    {
        public decimal? Bss_Prc { get; set; }
        public string BySlDrc_Cd { get; set; }
        public decimal? Ofr_Prc { get; set; }
    }
    public partial class OfrRate
    {
        public decimal? Dpnbt { get; set; }
        public List<Ats.Model.Pricing.MDEntrie> NOMDEntries { get; set; }
        public string Trm_Cd { get; set; }
    }
    public partial class RateStatistic
    {
        public string CCYPAIR_ENGSHTNM { get; set; }
        public int DPNBT { get; set; }
        public List<RateMDEntrie> NOMDENTRIES { get; set; }
        public partial class RateMDEntrie { public string TEXT { get; set; } public string BYSLDRC_CD { get; set; } public decimal? LWST_PRC { get; set; } public decimal? HGST_PRC { get; set; } public decimal? CLSQT_PRC { get; set; } }
    }
    public enum FXSide { Buy = 1, Sell = 2 }
}
