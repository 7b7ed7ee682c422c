// Stand-in additions for part 003 (forwards, IRS/CRS, deal logs, stop-loss): members and types its files call
namespace Brivalin.UI.ConfigurationControl
{
    /// <summary>A grid column's saved settings (serialized as a list by DealLog GridcontrolIni).</summary>
    public partial class NewColumn
    {
    }
}

namespace Brivalin.Quariro.Utils.UI.Inputbox
{
    /// <summary>The forward panels' designers bracket the date box with BeginInit/EndInit.</summary>
    public partial class MdtInputDateEx : System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}
