/*
 * None, the zero value, means no source screen was given.
 */
namespace Brivalin.Plugin.Quariro.Utilities.Organization
{
    /// <summary>
    /// 指示委托是从哪个界面过来的
    /// </summary>
    public enum UIType
    {
        None,
        Location,
        Group,
    }
}
