/*
 * Carries the inputs and outputs of one option price as public fields with no behaviour;
 * optionConfig links it to the FXOptionTool model's configuration.
 */
namespace Brivalin.DalreTor.Plugin.Trading.FXOptionRate.Model
{
    using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;

    public class OptionPric
    {
        public string CurrencyPair;
        public string Tenor;
        public string Date;
        public string Direction;
        public bool Pips;
        public double P;
        public decimal Strike;
        public double Amount;
        public double Delta;
        public double V;
        public string CallPut;
        public decimal Spot;
        public  OptionConfig optionConfig;

       

        /// <summary>
        /// Both modifiers stay 0 until a caller sets them.
        /// </summary>
        public  double askModifier = 0;
        public double bidModifier = 0;
    }
}
