// Stand-in for the platform's saved grid column settings
namespace Brivalin.UI.ConfigurationControl
{
    /// <summary>A grid column's saved settings (serialized as a list by DealLog GridcontrolIni).</summary>
    public partial class NewColumn
    {
    }
}
