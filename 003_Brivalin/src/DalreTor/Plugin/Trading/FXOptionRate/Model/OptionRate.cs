/*
 * Groups the spot data for one currency pair and tenor with its list of OptionInfo rows.
 */
namespace Brivalin.DalreTor.Plugin.Trading.FXOptionRate.Model
{
    using System;
    using System.Collections.Generic;

    public class OptionRate
    {
        public string CurrencyPair;
        public string Currency;
        public string Tenor;
        public string Date;
        public string Type;
        public decimal Spot;
        public int Dps;
        public int FwdswaptospotadjPctg;

        /// <summary>
        /// Null until assigned; its items sort by SeqNo through OptionInfo.CompareTo.
        /// </summary>
        public List<OptionInfo> OptionInfo;
    }
}
