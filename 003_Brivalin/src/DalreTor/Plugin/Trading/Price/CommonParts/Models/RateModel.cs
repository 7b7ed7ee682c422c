/*
 * Rate model enums. PointType separates Bid and Ask from None, and MQMessageField names numeric
 * message field ids with explicit values held in a short.
 */
using Brivalin.Common.Data;

namespace Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Models
{
    public enum PointType
    {
        None,  //normal
        Bid,
        Ask
    }

    public enum MQMessageField : short
    {
        BID = 22,
        ASK = 25,
        ATTN_BID = 902,
        ATTN_ASK = 903,
        BID_SPREAD = 3303,
        ASK_SPREAD = 3296,
        GEN_SPREAD = 3332,
        MID_SPREAD = 3352,
        MID_PRICE = 134,
        DSP_1 = 2099,
        TIMACT = 5,
        CONFBYNAME = 550,
        ADJFCT_1 = 2072,
        ADKFCT_2 = 2073,
        BID_1 = 23,
        ASK_1 = 26,
        ATTN_BYLD = 910,
        ATTN_AYLD = 911,
        YIELD = 35,
        /// <summary>
        /// Because STATUS is zero, default(MQMessageField) and any unset field of this type read as
        /// STATUS.
        /// </summary>
        STATUS = 0
    }
}
