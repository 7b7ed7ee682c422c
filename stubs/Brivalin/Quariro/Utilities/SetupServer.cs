// Stand-in for the system setup XML server, answering from the store's Setup rows
using Ats.Message;
using Ats.Pingo;

namespace Brivalin.Quariro.Utilities.Administrator.Setup
{
    /// <summary>The system setup values (table Setup: ACTIVEMONITOR, NEAREXCESS, SMALLEXCESS, COLLATERALWARNING, COLLATERALCEF ...).</summary>
    public static partial class SetupServer
    {
        public static ATSFeedMessage Select() { return PingoFeed.Rows("Setup", null); }
    }
}
