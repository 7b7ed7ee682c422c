/*
 * Two operation kinds with implicit values: Change is 0 and AdvanceStop is 1.
 */
namespace Brivalin.DalreTor.Plugin.Trading.FXOption.Model
{
    /// <summary>
    /// 操作类型
    /// </summary>
    public enum OperationType
    {
        Change,
        AdvanceStop
    }
}
