/*
 * Names quote fields such as bid, ask, the spreads, mid price, yield and status as shared string
 * constants for the rate monitor models. They are static readonly rather than const, so other
 * assemblies read each value at run time instead of copying it in when they are built. Reference
 * these fields instead of retyping the text, so every user of a field shares one spelling.
 */
namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.Models
{
    /// <summary>
    /// Fid
    /// </summary>
    public class Fid
    {
        public static readonly string BID = "BID";
        public static readonly string ASK = "ASK";
        public static readonly string ATTN_BID = "ATTN_BID";
        public static readonly string ATTN_ASK = "ATTN_ASK";
        public static readonly string BID_SPREAD = "BID_SPREAD";
        public static readonly string ASK_SPREAD = "ASK_SPREAD";
        public static readonly string GEN_SPREAD = "GEN_SPREAD";
        public static readonly string MID_SPREAD = "MID_SPREAD";
        public static readonly string MID_PRICE = "MID_PRICE";
        public static readonly string DSP_1 = "DPS_1";
        public static readonly string TIMACT = "TIMACT";
        public static readonly string CONFBYNAME = "CONFBYNAME";
        public static readonly string ADJFCT_1 = "ADJFCT_1";
        public static readonly string ADKFCT_2 = "ADJFCT_2";
        public static readonly string BID_1 = "BID_1";
        public static readonly string ASK_1 = "ASK_1";
        public static readonly string ATTN_BYLD = "ATTN_BYLD";
        public static readonly string ATTN_AYLD = "ATTN_AYLD";
        public static readonly string YIELD = "YIELD";
        public static readonly string STATUS = "STATUS";
    }
}
