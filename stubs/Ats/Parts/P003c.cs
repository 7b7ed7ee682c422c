// Stand-in for Ats pricing types and server calls the price screens of 003 use
namespace Ats.Foundation.Common.FxOptionPricing.Model
{
    /// <summary>Call or put side of an option.</summary>
    public enum CallPut { Call, Put }
}
