/*
 * Holds field names for option items as public strings with defaults, so one instance can be
 * renamed without affecting others. save starts false and Leg starts empty.
 */
using System;


namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model
{
    public class ItemName
    {
        public bool save = false;
        public string Leg = "";
        public string Pair = "Pair";
        public string Pairs = "Pairs";
        public string Forward = "Forward";
        public string CallPut = "CallPut";
        public string callPutCcy = "callPutCcy";
        public string OptionType = "Type";
        /// <summary>
        /// Some field names differ from their text: S defaults to "Spot", National to "Notional"
        /// and OptionType to "Type".
        /// </summary>
        public string S = "Spot";
        public string ExpireDate = "ExpireDate";
        public string Strike = "Strike";
        public string National = "Notional";
        public string Direction = "Direction";
        public string Barrier = "Barrier";
        public string BarrierDirect = "BarrierDirect";
        public string Rebate = "Rebate";
        public string Premium = "Premium";
        public string Price = "Price";                 
        public string Description = "Description";
        /// <summary>
        /// Premium1 to Premium3 default to "Text1" to "Text3", not to premium labels.
        /// </summary>
        public string Premium1="Text1";
        public string Premium2="Text2";
        public string Premium3="Text3";
    }
}
