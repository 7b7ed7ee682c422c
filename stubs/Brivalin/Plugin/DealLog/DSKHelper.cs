// Stand-in for the deal log's conversion of feed messages to objects (the platform's DSKHelper)
using System.Collections.Generic;
using Ats.Message;

namespace Brivalin.Plugin.Quariro.DealManager.DealLog.Utils
{
    public static partial class DSKHelper
    {
        public static IList<T> ATSFeedMessageToObject<T>(ATSFeedMessage msg) where T : new() { return Brivalin.Common.DSKHelper.ATSFeedMessageToObject<T>(msg); }
    }
}
