/*
 * Delegate with the standard sender and EventArgs event signature, used for rate table clicks.
 */
using System;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.ControlParts
{
    public delegate void OnRateTableClick(object sender, EventArgs e);
}
