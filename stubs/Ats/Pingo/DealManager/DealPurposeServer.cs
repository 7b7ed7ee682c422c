// Stand-in for the Ats deal-purpose XML server
using System.Collections.Generic;

namespace Ats.Pingo.DealManager.DealCapture
{
    using Ats.Model.DataManager.StaticData;

    /// <summary>The deal purposes (table Dealpurpose).</summary>
    public static partial class DealPurposeServer
    {
        public static List<Dealpurpose> SelectDealpurpose() { return PingoFeed.Store.Select<Dealpurpose>("Dealpurpose", null); }
    }
}
