/*
 * Keeps the inputs and results of one FX option pricing row as text. Spot, forward and point
 * values, expiry, strike, notional, volatilities, prices, premiums and sensitivities all live in
 * string properties over private fields. Nothing is parsed, validated or computed here, so the
 * code that uses the object must convert values to numbers and fill in the result fields. Five
 * fields start with defaults: the strike type, both spreads and the model name. All other fields
 * start as null.
 */
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using System;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    /// <summary>
    /// Each property simply stores and returns its field, whether it is written as an
    /// expression-bodied accessor or in block form like Date, Vollity1 and Vollity2, so the two
    /// styles behave the same.
    /// </summary>
    public class po
    {
        private string date;
        private string vollity1;
        private string vollity2;
        public string Date
        {
            get
            {
                return date;
            }
            set
            {
                date = value;
            }
        }
        /// <summary>
        /// From here on, properties refer to fields declared lower in the class, which C# allows,
        /// so moving the field block does not change behaviour.
        /// </summary>
        public string Time { get => time; set => time = value; }
        public string Pair { get => pair; set => pair = value; }
        public string SpotType { get => spotType; set => spotType = value; }
        public string SpotValue { get => spotValue; set => spotValue = value; }
        public string SpotDate { get => spotDate; set => spotDate = value; }
        public string Type { get => type; set => type = value; }
        public string OptType { get => optType; set => optType = value; }
        public string ExpireDateType { get => expireDateType; set => expireDateType = value; }
        public string ExpireDate { get => expireDate; set => expireDate = value; }
        public string BuySell { get => buySell; set => buySell = value; }
        public string BuySellCCY { get => buySellCCY; set => buySellCCY = value; }
        public string CallPutCCY { get => callPutCCY; set => callPutCCY = value; }
        public string CallPut { get => callPut; set => callPut = value; }
        public string Strike { get => strike; set => strike = value; }
        public string StrikeType { get => strikeType; set => strikeType = value; }
        public string NotionalCCY { get => notionalCCY; set => notionalCCY = value; }
        public string NotionalAmount { get => notionalAmount; set => notionalAmount = value; }
        public string Vol { get => vol; set => vol = value; }
        public string PointType { get => pointType; set => pointType = value; }
        public string PointValue { get => pointValue; set => pointValue = value; }
        public string ForwardType { get => forwardType; set => forwardType = value; }
        public string ForwardValue { get => forwardValue; set => forwardValue = value; }
        public string Deop1Type { get => deop1Type; set => deop1Type = value; }
        public string Deop1Value { get => deop1Value; set => deop1Value = value; }
        public string Deop2Type { get => deop2Type; set => deop2Type = value; }
        public string Deop2Value { get => deop2Value; set => deop2Value = value; }
        /// <summary>
        /// Several values come in numbered pairs (Spread1/Spread2, Deop1/Deop2, Vollity1/Vollity2,
        /// Price1/Price2, Premium1/Premium2), and each member of a pair has its own field, so
        /// nothing here keeps the two in step.
        /// </summary>
        public string Spread1 { get => spread1; set => spread1 = value; }
        public string Spread2 { get => spread2; set => spread2 = value; }
        public string Gamma { get => gamma; set => gamma = value; }
        public string Theta { get => theta; set => theta = value; }
        public string Vega { get => vega; set => vega = value; }
        public string Volga { get => volga; set => volga = value; }
        public string Rho { get => rho; set => rho = value; }
        public string Model { get => model; set => model = value; }
        public string Vollity1
        {
            get
            {
                return vollity1;
            }
            set
            {
                vollity1 = value;
            }
        }
        public string Vollity2
        {
            get
            {
                return vollity2;
            }
            set
            {
                vollity2 = value;
            }
        }
        
        public string PriceCCY { get => priceCCY; set => priceCCY = value; }
        public string Price1 { get => price1; set => price1 = value; }
        public string Price2 { get => price2; set => price2 = value; }
        public string PremiumCCY { get => premiumCCY; set => premiumCCY = value; }
        public string Premium1 { get => premium1; set => premium1 = value; }
        public string Premium2 { get => premium2; set => premium2 = value; }
        public string DeltaCCY { get => deltaCCY; set => deltaCCY = value; }
        public string Delta { get => delta; set => delta = value; }
        public string DeltaAmount { get => deltaAmount; set => deltaAmount = value; }



        
        private string time;
        private string pair;
        private string spotType;
        private string spotValue;
        private string spotDate;
        private string type;
        private string optType;
        private string expireDateType;
        private string expireDate;
        private string buySell;
        private string buySellCCY;
        private string callPutCCY;
        private string callPut;
        private string strike;
        /// <summary>
        /// A new instance reports ATMF as its strike type until a caller replaces it, so code
        /// reading StrikeType must not treat a non-null value as proof that one was chosen.
        /// </summary>
        private string strikeType="ATMF";
        private string notionalCCY;
        private string notionalAmount;
        private string vol;
        private string pointType;
        private string pointValue;
        private string forwardType;
        private string forwardValue;
        private string deop1Type;
        private string deop1Value;
        private string deop2Type;
        private string deop2Value;
        /// <summary>
        /// Both spreads start as the text "0" rather than null, so a caller parsing them gets zero
        /// when no spread was entered, while the other numeric fields start null and need a null
        /// check before parsing.
        /// </summary>
        private string spread1 = "0";
        private string spread2 = "0";
        private string gamma;
        private string theta;
        private string vega;
        private string volga;
        private string rho;
        /// <summary>
        /// The model name defaults to Black-Scholes, and the string is only stored here, since this
        /// class selects and runs no pricing itself.
        /// </summary>
        private string model = "Black-Scholes";
        
        private string priceCCY;
        private string price1;
        private string price2;
        private string premiumCCY;
        private string premium1;
        private string premium2;
        private string deltaCCY;
        private string delta;
        private string deltaAmount;
    }
}
