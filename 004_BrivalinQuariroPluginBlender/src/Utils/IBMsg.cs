/*
 * Minimal message contract whose only member is a settable string Key.
 */
namespace Brivalin.Quariro.Plugin.Blender.Utils
{
    public interface IBMsg
    {
        string Key { get; set; }
    }
}
