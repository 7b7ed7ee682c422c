/*
 * Holds a price, a rate entity and a row handle that starts at -1.
 */
using Brivalin.YG.Plugin.Crossing.RatePanel.Model;
using Ats.Model.Pricing;

namespace Brivalin.YG.Plugin.Crossing.RateTable
{
    class DataObject
    {
        public ExtOfrPrice price;
        public CRateEntityEx crate;
        public int rowHanlder = -1;
    }
}
