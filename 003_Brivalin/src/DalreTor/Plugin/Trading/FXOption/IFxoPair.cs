/*
 * Pair store contract: Load and Clear its contents, list pairs, and fetch a DalretorFxoRefMkt by
 * pair.
 */
using Ats.Model.Pricing;
using Ats.Model.DalreTor;
using System.Collections.Generic;

namespace Brivalin.DalreTor.Plugin.Trading.FXOption
{
    public interface IFxoPair
    {
        void Load();

        void Clear();

        List<string> GetPairs();

        DalretorFxoRefMkt GetRefMktByPair(string pair);
    }
}
