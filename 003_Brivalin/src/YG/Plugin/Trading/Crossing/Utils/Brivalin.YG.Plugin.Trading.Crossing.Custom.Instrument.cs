/*
 * Holds the data for one serializable instrument entry: identifier, short and full names, a
 * default-show number and a double-validation flag.
 */
using System;

namespace Brivalin.YG.Plugin.Trading.Crossing.Utils
{
    [Serializable]
   public class Instrument
    {
        public string Id { get; set; }
        public string ShortName { get; set; }
        public string Name { get; set; }
        public int DefaultShow { get; set; }
        public bool DoubleValidation { get; set; }
    }
}
